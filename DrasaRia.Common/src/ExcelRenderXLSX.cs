/*
 * Moves tabular data between DataTables and spreadsheet or text files with NPOI, using WinForms
 * dialogs to pick files and DrasaRiaMessageBox to talk to the user. Export paths project a
 * DataTable onto chosen columns, taken from a DataGridView, from ItemTmpColumns or from a caller's
 * map. They rename those columns to display titles and pass the result to TableToExcelForXLSX or
 * TableToExcelForXLSXExtend, which build a one-sheet .xlsx in memory and write it to disk. Import
 * paths choose a reader by file extension and load delimited text or the first sheet of a workbook
 * into string-typed columns. The item template makes a round trip: ExprotItems writes columns in
 * ItemTmpColumns order, and ExcelToDataTable(filePath, out message) reads them back by position,
 * checking fixed column indices through CheckRow, CheckCell and CheckValue. The only shared state
 * is ItemTmpColumns, which the shown code only reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using NPOI.SS.UserModel;
using DrasaRia.TLog;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;


namespace DrasaRia.Common
{
    /// <summary>
    /// NPOI导出EXCEL2007文件
    /// </summary>
    public class ExcelRenderXLSX
    {
        #region 读取EXCEL文件
        /// <summary>
        /// Excel转DataTable(EXCEL2007)
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static System.Data.DataTable ExcelToTableForXLSX(string file)
        {
            // Columns are created with a name only, so each one is string-typed and every value
            // stored below is kept as text: a numeric 5 becomes "5" and a boolean true becomes
            // "True".
            DataTable dt = new DataTable();
            // The file is opened read-only and closed by the using block; nothing here catches, so
            // a missing or locked file throws straight to the caller.
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // Only the first sheet is read, and its first physical row (FirstRowNum, which is
                // above row 0 only if leading rows are absent) is taken as the header.
                XSSFWorkbook workbook = new XSSFWorkbook(fs);

                // A sheet with no rows gives a null header, so the LastCellNum read below throws
                // to the caller.
                ISheet sheet = workbook.GetSheetAt(0);
                //表头
                IRow header = sheet.GetRow(sheet.FirstRowNum);

                List<int> columns = new List<int>();
                // LastCellNum is one past the last cell index, so a header with cells in A to C
                // gives i = 0, 1, 2. Every position gets a column, blank ones included, so
                // DataTable column j always lines up with sheet column j.
                for (int i = 0; i < header.LastCellNum; i++)
                {
                    // The cast yields null for a missing cell, which GetValueTypeForXLSX maps to
                    // null.
                    object headerValue = GetValueTypeForXLSX(header.GetCell(i) as XSSFCell);
                    if (headerValue == null || headerValue.ToString() == string.Empty)
                    {
                        // Blank or missing header cells get a positional name; an empty third
                        // header becomes "Columns2". Two header cells with the same text make
                        // Columns.Add throw, because DataTable column names must be unique.
                        dt.Columns.Add(new DataColumn("Columns" + i.ToString()));
                    }
                    else
                        dt.Columns.Add(new DataColumn(headerValue.ToString()));
                    // columns simply records 0 to n-1 so that the row loop visits the same
                    // positions as the header.
                    columns.Add(i);
                }
                // Data rows start right after the header and run to LastRowNum inclusive.
                for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                {
                    DataRow dr = dt.NewRow();
                    // hasValue becomes true once any cell in the row has non-empty text. Rows
                    // whose cells are all missing, blank or empty are left out instead of being
                    // added, and unlike ExcelToDataTable the reading carries on past them.
                    bool hasValue = false;
                    foreach (int j in columns)
                    {
                        // A gap in the sheet makes GetRow return null; its cells are then read as
                        // empty.
                        dr[j] = GetValueTypeForXLSX(sheet.GetRow(i) == null ? null : sheet.GetRow(i).GetCell(j) as XSSFCell);
                        if (dr[j] != null && dr[j].ToString() != string.Empty)
                        {
                            hasValue = true;
                        }
                    }
                    if (hasValue)
                    {
                        dt.Rows.Add(dr);
                    }
                }
            }
            // A sheet with a header but no data rows returns a table that has columns and no rows.
            return dt;
        }
        //值类型
        private static object GetValueTypeForXLSX(XSSFCell cell)
        {
            // Maps an NPOI cell to a plain value: null for a missing or blank cell, a bool, a
            // double for numbers (dates come back as their serial number, because no date format
            // is checked), the string text, or the error code byte.
            if (cell == null)
                return null;
            switch (cell.CellType)
            {
                case CellType.Blank:
                    return null;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Error:
                    return cell.ErrorCellValue;
                // Formula cells, and any type without its own case, return the formula text rather
                // than the cached result; a cell computing A1+B1 yields "=A1+B1".
                case CellType.Formula:
                default:
                    return "=" + cell.CellFormula;
            }
        }
        #endregion

        #region DataTable导出EXCEL2007
        /// <summary>
        /// 将Datatable导出为Excel文件
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="file"></param>
        public static void TableToExcelForXLSX(System.Data.DataTable dt, string file)
        {
            // Builds the whole workbook in memory with one sheet named sheet1: row 0 holds the
            // column names and sheet row i+1 holds DataTable row i.
            XSSFWorkbook hssfworkbook = new XSSFWorkbook();
            ISheet sheet = hssfworkbook.CreateSheet("sheet1");

            //数据样式
            ICellStyle baseStyle = hssfworkbook.CreateCellStyle();
            // baseStyle is the left-aligned, vertically centred style that other styles clone
            // from, so these settings must be in place before the CloneStyleFrom calls below.
            baseStyle.Alignment = HorizontalAlignment.Left;
            baseStyle.VerticalAlignment = VerticalAlignment.Center;

            // dateStyle is the header style: baseStyle plus a 12-point font of weight 700 (bold),
            // centred horizontally.
            ICellStyle dateStyle = hssfworkbook.CreateCellStyle();
            IFont titleFont = hssfworkbook.CreateFont();
            //创建一个居中格式
            titleFont.FontHeightInPoints = 12;
            titleFont.Boldweight = 700;
            // CloneStyleFrom copies the base alignment first, and the SetFont and Alignment lines
            // after it override only what differs.
            dateStyle.CloneStyleFrom(baseStyle);
            dateStyle.SetFont(titleFont);
            dateStyle.Alignment = HorizontalAlignment.Center;

            // centerStyle is used for Decimal and Double cells. It is right-aligned with the
            // built-in "0.00" format, so 3.5 is shown as 3.50 while the stored value stays 3.5.
            ICellStyle centerStyle = hssfworkbook.CreateCellStyle();
            centerStyle.CloneStyleFrom(baseStyle);
            centerStyle.Alignment = HorizontalAlignment.Right;
            centerStyle.DataFormat = NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("0.00");

            // unitCenterStyle centres integer values that sit in the first column.
            ICellStyle unitCenterStyle = hssfworkbook.CreateCellStyle();
            unitCenterStyle.VerticalAlignment = VerticalAlignment.Center;
            unitCenterStyle.Alignment = HorizontalAlignment.Center;

            // lastStyle and lastcenterStyle are used only on the final data row. Both have a
            // 10-point bold font, and lastcenterStyle adds the "0.00" format for decimal cells.
            ICellStyle lastStyle = hssfworkbook.CreateCellStyle();
            IFont lastFont = hssfworkbook.CreateFont();
            //创建一个居中格式
            lastFont.FontHeightInPoints = 10;
            lastFont.Boldweight = 700;
            lastStyle.VerticalAlignment = VerticalAlignment.Center;
            lastStyle.SetFont(lastFont);

            ICellStyle lastcenterStyle = hssfworkbook.CreateCellStyle();
            lastcenterStyle.CloneStyleFrom(lastStyle);
            lastcenterStyle.DataFormat = NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("0.00");


            //表头1
            IRow dataRow = sheet.CreateRow(0);
            // Each header cell holds the DataTable column name. Every column starts at 3840 width
            // units; NPOI measures width in 1/256 of a character, so that is 15 characters.
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                ICell newCell = dataRow.CreateCell(j);

                string drValue = dt.Columns[j].ColumnName;

                newCell.SetCellValue(drValue);

                newCell.CellStyle = dateStyle;

                sheet.SetColumnWidth(j, 3840);
            }
            // Column 0 is then narrowed to 2560 units (10 characters). This runs after the loop so
            // that it overrides the 3840 set there.
            sheet.SetColumnWidth(0, 2560);
            // isDecimalType is shared by all cells and set only by the integer branch (false) and
            // the decimal branch (true). For DateTime and text cells, the last-row style choice
            // therefore uses the value left by the most recent numeric cell.
            bool isDecimalType = false;
            string rowValue = string.Empty;
            string strType = string.Empty;
            //数据
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Data rows are offset by one to make room for the header, and each row is 20
                // points high.
                IRow bodyRow = sheet.CreateRow(i + 1);
                bodyRow.HeightInPoints = 20;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    rowValue = string.Empty;
                    ICell newCell = bodyRow.CreateCell(j);
                    // DBNull.Value is not null, so database nulls enter this block. They reach the
                    // final else branch, where DBNull's ToString yields an empty string and the
                    // cell is written as empty text.
                    if (dt.Rows[i][j] != null)
                    {
                        // The type is chosen by the runtime type's short name, compared
                        // case-insensitively. Types not listed here, such as String, Single, Byte
                        // or Boolean, fall through to the text branch.
                        strType = dt.Rows[i][j].GetType().Name;

                        if (string.Compare(strType, "Int32", true) == 0 || string.Compare(strType, "Int16", true) == 0 || string.Compare(strType, "Int64", true) == 0 || string.Compare(strType, "Int", true) == 0)
                        {
                            // Int16, Int32 and Int64 values become numeric cells through
                            // ConvertData.GetIntValue, and an integer in the first column is
                            // centred with unitCenterStyle.
                            newCell.SetCellValue(ConvertData.GetIntValue(dt.Rows[i][j]));
                            if (j == 0)
                            {
                                newCell.CellStyle = unitCenterStyle;
                            }
                            else
                            {
                                newCell.CellStyle.Alignment = HorizontalAlignment.Right;
                            }
                            isDecimalType = false;
                        }
                        else if (string.Compare(strType, "Double", true) == 0 || string.Compare(strType, "Decimal", true) == 0)
                        {
                            String strPoint = "";
                            string strVal = dt.Rows[i][j].ToString();
                            if (string.IsNullOrEmpty(strVal))
                            {
                                strVal = "0";
                            }
                            // strPoint holds the digits after the first '.' of the value's text,
                            // so 12.3456 gives "3456"; empty text is first replaced by "0".
                            if (strVal.Contains('.'))
                            {
                                int nPointIndex = strVal.IndexOf('.');
                                strPoint = strVal.Substring(nPointIndex + 1);
                            }
                            if (strVal.Contains('.') && strPoint.Length > 2)
                            {
                                // The value is cast to double, so any decimal precision beyond a
                                // double's is lost. The "0.00" format only rounds what is
                                // displayed: 2.4567 is stored unrounded and shown as 2.46.
                                newCell.SetCellValue((double)ConvertData.GetDecimalValue(dt.Rows[i][j]));
                                newCell.CellStyle = centerStyle;
                                isDecimalType = true;
                            }
                            else
                            {
                                newCell.SetCellValue((double)ConvertData.GetDecimalValue(dt.Rows[i][j]));
                                newCell.CellStyle = centerStyle;
                                isDecimalType = true;
                            }
                        }
                        else if (string.Compare(strType, "DateTime", true) == 0)
                        {
                            // DateTime values are written as text cells, not date cells. The text
                            // is the current culture's ToString output with every '/' turned into
                            // '-', so a culture that prints dates with slashes gives dashes
                            // instead.
                            rowValue = dt.Rows[i][j].ToString().Replace('/', '-');
                            newCell.SetCellValue(rowValue);
                            newCell.CellStyle = baseStyle;
                        }
                        else
                        {
                            // Every remaining type, DBNull included, becomes a text cell holding
                            // its ToString result.
                            rowValue = dt.Rows[i][j].ToString();
                            newCell.SetCellValue(rowValue);
                            newCell.CellStyle = baseStyle;
                        }
                        // On the last data row, the bold last-row styles replace whatever style
                        // was set above; the choice between them follows isDecimalType, and the
                        // "0.00" variant keeps the decimal display format.
                        if (i == dt.Rows.Count - 1)
                        {
                            if (isDecimalType)
                            {
                                newCell.CellStyle = lastcenterStyle;
                            }
                            else
                            {
                                newCell.CellStyle = lastStyle;
                            }
                        }
                    }
                }
            }
            // The workbook is written to memory completely before the file is opened, so a failure
            // in Write leaves any existing file untouched. FileMode.Create then creates the target
            // or overwrites it.
            using (MemoryStream ms = new MemoryStream())
            {
                hssfworkbook.Write(ms);
                byte[] bt = ms.ToArray();
                using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(bt, 0, bt.Length);
                    fs.Flush();
                }
            }

            // Close releases the workbook once its bytes are on disk.
            hssfworkbook.Close();
        }
        /// <summary>
        /// 将Datatable导出为Excel文件，可在首行添加合并的说明行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="file"></param>
        public static void TableToExcelForXLSXExtend(System.Data.DataTable dt, string file, bool IsMerge)
        {
            // nItem is the number of rows kept above the header: 1 when IsMerge puts a note row at
            // row 0, and 0 otherwise. The header and all data rows are shifted down by it.
            int nItem = 0;
            if (IsMerge)
            {
                nItem = 1;
            }
            // Styles are built the same way as in TableToExcelForXLSX, except that the last-row
            // font here sets only the 10-point size and not weight 700.
            XSSFWorkbook hssfworkbook = new XSSFWorkbook();
            ISheet sheet = hssfworkbook.CreateSheet("sheet1");

            //数据样式
            ICellStyle baseStyle = hssfworkbook.CreateCellStyle();
            baseStyle.Alignment = HorizontalAlignment.Left;
            baseStyle.VerticalAlignment = VerticalAlignment.Center;

            ICellStyle dateStyle = hssfworkbook.CreateCellStyle();
            IFont titleFont = hssfworkbook.CreateFont();
            //创建一个居中格式
            titleFont.FontHeightInPoints = 12;
            titleFont.Boldweight = 700;
            dateStyle.CloneStyleFrom(baseStyle);
            dateStyle.SetFont(titleFont);
            dateStyle.Alignment = HorizontalAlignment.Center;

            ICellStyle centerStyle = hssfworkbook.CreateCellStyle();
            centerStyle.CloneStyleFrom(baseStyle);
            centerStyle.Alignment = HorizontalAlignment.Right;
            centerStyle.DataFormat = NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("0.00");

            ICellStyle unitCenterStyle = hssfworkbook.CreateCellStyle();
            unitCenterStyle.VerticalAlignment = VerticalAlignment.Center;
            unitCenterStyle.Alignment = HorizontalAlignment.Center;

            ICellStyle lastStyle = hssfworkbook.CreateCellStyle();
            IFont lastFont = hssfworkbook.CreateFont();
            //创建一个居中格式
            lastFont.FontHeightInPoints = 10;
            lastStyle.VerticalAlignment = VerticalAlignment.Center;
            lastStyle.SetFont(lastFont);

            ICellStyle lastcenterStyle = hssfworkbook.CreateCellStyle();
            lastcenterStyle.CloneStyleFrom(lastStyle);
            lastcenterStyle.DataFormat = NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("0.00");

            if (IsMerge)
            {
                // The note row merges row 0 across columns 0 to 20 (A to U) and puts a fixed
                // instruction text in its first cell. That text begins with 说明, the prefix
                // ExcelToDataTable(filePath, out message) looks for when it skips rows on import.
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, 20));
                ICell cell = sheet.CreateRow(0).CreateCell(0);
                String valueExcelDec = string.Format("说明：\r\n1.将鼠标移动到列头可查看列填写规则，请按照对应规则进行添加；\r\n2.必须填写的列有：“商品条码”,“新价”；\r\n3.模板中的列皆不允许删除；此行以及第二行为固定模板内容不允许修改或删除；");
                cell.SetCellValue(valueExcelDec);
            }

            //表头1
            IRow dataRow = sheet.CreateRow(nItem);
            // The header row sits at sheet row nItem and gets the same widths as in
            // TableToExcelForXLSX.
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                ICell newCell = dataRow.CreateCell(j);

                string drValue = dt.Columns[j].ColumnName;

                newCell.SetCellValue(drValue);

                newCell.CellStyle = dateStyle;

                sheet.SetColumnWidth(j, 3840);
            }
            sheet.SetColumnWidth(0, 2560);
            bool isDecimalType = false;
            string rowValue = string.Empty;
            string strType = string.Empty;
            //数据
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Data row i lands at sheet row i + 1 + nItem; with IsMerge the first data row is
                // sheet row 2, the third row.
                IRow bodyRow = sheet.CreateRow(i + 1 + nItem);
                bodyRow.HeightInPoints = 20;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    rowValue = string.Empty;
                    ICell newCell = bodyRow.CreateCell(j);
                    if (dt.Rows[i][j] != null)
                    {
                        strType = dt.Rows[i][j].GetType().Name;
                        // The type is chosen by short type name here as well, with the same
                        // fall-through to text for types that are not listed.
                        if (string.Compare(strType, "Int32", true) == 0 || string.Compare(strType, "Int16", true) == 0 || string.Compare(strType, "Int64", true) == 0 || string.Compare(strType, "Int", true) == 0)
                        {
                            newCell.SetCellValue(ConvertData.GetIntValue(dt.Rows[i][j]));
                            if (j == 0)
                            {
                                newCell.CellStyle = unitCenterStyle;
                            }
                            else
                            {
                                newCell.CellStyle.Alignment = HorizontalAlignment.Right;
                            }
                            isDecimalType = false;
                        }
                        else if (string.Compare(strType, "Decimal", true) == 0 || string.Compare(strType, "Double", true) == 0)
                        {
                            // Decimal and Double take one path here: they are written as a double
                            // with centerStyle and mark isDecimalType for the last-row style.
                            newCell.SetCellValue((double)ConvertData.GetDecimalValue(dt.Rows[i][j]));
                            newCell.CellStyle = centerStyle;
                            isDecimalType = true;
                        }
                        else if (string.Compare(strType, "DateTime", true) == 0)
                        {
                            rowValue = dt.Rows[i][j].ToString().Replace('/', '-');
                            newCell.SetCellValue(rowValue);
                            newCell.CellStyle = baseStyle;
                        }
                        else
                        {
                            rowValue = dt.Rows[i][j].ToString();
                            newCell.SetCellValue(rowValue);
                            newCell.CellStyle = baseStyle;
                        }
                        if (i == dt.Rows.Count - 1)
                        {
                            if (isDecimalType)
                            {
                                newCell.CellStyle = lastcenterStyle;
                            }
                            else
                            {
                                newCell.CellStyle = lastStyle;
                            }
                        }
                    }
                    // Inside the data loop every column is reset to 3584 units (14 characters).
                    // When at least one data row exists, this replaces the 3840 and 2560 widths
                    // set with the header.
                    sheet.SetColumnWidth(j, 3584);
                }
            }
            sheet.DefaultColumnWidth = 3584;
            using (MemoryStream ms = new MemoryStream())
            {
                hssfworkbook.Write(ms);
                byte[] bt = ms.ToArray();
                using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(bt, 0, bt.Length);
                    fs.Flush();
                }
            }

            hssfworkbook.Close();
        }
        #endregion

        /// <summary>
        ///  将Datatable导出为Excel文件,并提示打开文件
        /// </summary>
        /// <param name="dataTableToExport">数据源</param>
        /// <param name="dataGridView">当前控件</param>
        /// <param name="pathStr"></param>
        public static void ExportExcel(DataTable dataTableToExport, DataGridView dataGridView, string[] unExportColumnNames, string pathStr)
        {
            // A null or empty table stops here with a "no data to export" message, and no file is
            // written.
            if (dataTableToExport == null || dataTableToExport.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }
            for (int i = 0; i < dataTableToExport.Columns.Count; i++)
            {
                dataTableToExport.Columns[i].ColumnName = dataTableToExport.Columns[i].ColumnName;
            }
            List<string> strColList = new List<string>();
            List<string> strColNameList = new List<string>();
            DataTable dtOut;
            bool IsExport = true;
            // Builds two parallel lists in grid column order: strColList holds the DataTable
            // column names (DataPropertyName) and strColNameList holds the grid column names.
            // Entry k in one list matches entry k in the other.
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                IsExport = true;
                // A column is excluded when its DataPropertyName equals an entry of
                // unExportColumnNames, or when its trimmed Name equals the trimmed entry. A null
                // array throws here, outside any try.
                foreach (String item in unExportColumnNames)
                {
                    if (dataGridView.Columns[i].DataPropertyName == item)
                    {
                        IsExport = false;
                    }
                    if (dataGridView.Columns[i].Name.Trim() == item.Trim())
                    {
                        IsExport = false;
                    }
                }
                // Visible columns that are not excluded are exported, unless their Name is one of
                // the five *Show price columns listed here.
                if (dataGridView.Columns[i].Visible && IsExport && (dataGridView.Columns[i].Name != "MinPriceShow" && dataGridView.Columns[i].Name != "WholePrice1Show" &&
                    dataGridView.Columns[i].Name != "VipPrice1Show" && dataGridView.Columns[i].Name != "RetailPriceShow" &&
                    dataGridView.Columns[i].Name != "PurchasePriceShow"))
                {
                    strColList.Add(dataGridView.Columns[i].DataPropertyName);
                    strColNameList.Add(dataGridView.Columns[i].Name);
                }
                else if (dataGridView.Columns[i].Name == "purchasePriceDataGridViewTextBoxColumn" && dataGridView.Columns["PurchasePriceShow"].Visible && IsExport)
                {
                    strColList.Add(dataGridView.Columns[i].DataPropertyName);
                    strColNameList.Add(dataGridView.Columns[i].Name);
                }
                else if ((dataGridView.Columns[i].Name == "retailPriceDataGridViewTextBoxColumn" || dataGridView.Columns[i].Name == "vipPrice1DataGridViewTextBoxColumn" || dataGridView.Columns[i].Name == "WholePrice1" || dataGridView.Columns[i].Name == "brandIdDataGridViewTextBoxColumn")
                    && IsExport)
                {
                    // The retail, VIP 1, WholePrice1 and brand columns are exported whenever they
                    // are not excluded, even when they are hidden.
                    strColList.Add(dataGridView.Columns[i].DataPropertyName);
                    strColNameList.Add(dataGridView.Columns[i].Name);
                }
                else if ((dataGridView.Columns[i].Name == "Color" || dataGridView.Columns[i].Name == "Size" || dataGridView.Columns[i].Name == "Define1" || dataGridView.Columns[i].Name == "Define2" || dataGridView.Columns[i].Name == "Define3"
                    || dataGridView.Columns[i].Name == "Define4" || dataGridView.Columns[i].Name == "Define5" || dataGridView.Columns[i].Name == "ValidityDays" || dataGridView.Columns[i].Name == "Composition" || dataGridView.Columns[i].Name == "PlaceOrigin"
                    || dataGridView.Columns[i].Name == "Remark" || dataGridView.Columns[i].Name == "VipPrice2" || dataGridView.Columns[i].Name == "VipPrice3" || dataGridView.Columns[i].Name == "VipPrice4" || dataGridView.Columns[i].Name == "VipPrice5"
                    || dataGridView.Columns[i].Name == "Grade" || dataGridView.Columns[i].Name == "Fabric" || dataGridView.Columns[i].Name == "WholePrice2" || dataGridView.Columns[i].Name == "WholePrice3" || dataGridView.Columns[i].Name == "WholePrice4"
                    || dataGridView.Columns[i].Name == "WholePrice5" || dataGridView.Columns[i].Name == "VendorId" || dataGridView.Columns[i].Name == "MeasureFlag" || dataGridView.Columns[i].Name == "SortNo" || dataGridView.Columns[i].Name == "UnQuantity"
                    || dataGridView.Columns[i].Name == "MaxStock" || dataGridView.Columns[i].Name == "MinStock" || dataGridView.Columns[i].Name == "IsPoint")
                    && IsExport)
                {
                    // This fixed list of item attribute columns is likewise exported whenever not
                    // excluded, visible or not. The branches are exclusive, so each grid column is
                    // added at most once.
                    strColList.Add(dataGridView.Columns[i].DataPropertyName);
                    strColNameList.Add(dataGridView.Columns[i].Name);
                }
            }
            try
            {
                // ToTable(false, names) copies the view's rows with only the named columns, in
                // list order, and keeps duplicate rows. A DataPropertyName missing from the table
                // makes it throw, and the catch passes that exception to the caller unchanged.
                dtOut = dataTableToExport.DefaultView.ToTable(false, strColList.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
            try
            {
                for (int i = 0; i < strColList.Count; i++)
                {
                    // Renames each projected column to its grid HeaderText, pairing the two lists
                    // by index. Two grid columns with the same header text make the rename throw,
                    // and the catch below reports that as a failed export.
                    dtOut.Columns[strColList[i]].ColumnName = dataGridView.Columns[strColNameList[i]].HeaderText;
                }

                // The dialog suggests pathStr, an underscore and a 17-digit timestamp from year to
                // millisecond, so "Items" becomes "Items_" followed by those digits. ".xlsx" is
                // appended to whatever name the user confirms.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "*.xlsx|";
                ///表的名称写成变量
                sfd.FileName = string.Format(pathStr + "_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                // Cancelling the dialog returns silently, without a message.
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string strPath = sfd.FileName;
                if (string.IsNullOrEmpty(strPath))
                {
                    return;
                }
                // The same appended path is used for writing the file and for opening it
                // afterwards.
                TableToExcelForXLSX(dtOut, strPath + ".xlsx");
                if (DrasaRiaMessageBox.ShowConfirmMsg("导出成功，是否打开文件？", "提示") == DialogResult.Yes)
                {
                    // Process.Start on the file path opens it with the program the shell
                    // associates with .xlsx. A failure here shows the "opening failed, check
                    // whether Office is installed" message rather than the export-failed one.
                    try { System.Diagnostics.Process.Start(strPath + ".xlsx"); }
                    catch { DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示"); }
                }
            }
            catch (Exception ex)
            {
                // Any exception from renaming, the dialog or writing shows a generic "export
                // failed" message and logs the full exception text through Log.SaveLogByError.
                DrasaRiaMessageBox.ShowMsg("导出数据失败", "提示");
                Log.SaveLogByError(string.Format("导出excel模块：导出失败，失败信息：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 导出商品
        /// </summary>
        /// <param name="dataTableToExport">数据集</param>
        /// <param name="pathStr">文件名</param>
        public static void ExprotItems(DataTable dataTableToExport, string pathStr)
        {
            // A null or empty table stops with the "no data to export" message before any dialog
            // is shown.
            if (dataTableToExport == null || dataTableToExport.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }

            // Export columns are the ItemTmpColumns keys, in enumeration order, other than
            // IsPoint, PointValue and ItemType. That order is the column layout that
            // ExcelToDataTable(filePath, out message) reads back by position.
            List<string> columnArr = new List<string>();
            ItemTmpColumns.ToList().ForEach(p =>
            {
                if (!p.Key.Equals("IsPoint") && !p.Key.Equals("PointValue") && !p.Key.Equals("ItemType"))
                {
                    columnArr.Add(p.Key);
                }
            });

            // ToTable throws if the source table lacks any of these key columns. This call is
            // outside the try below, so the exception reaches the caller.
            DataTable dtImport = dataTableToExport.DefaultView.ToTable(false, columnArr.ToArray());

            ///重命名列名
            ItemTmpColumns.ToList().ForEach(p =>
            {
                // Each kept column is renamed to its template label, so ItemCode becomes 商品条码.
                // These are the header texts the item import later matches in order to skip header
                // rows.
                if (!p.Key.Equals("IsPoint") && !p.Key.Equals("PointValue") && !p.Key.Equals("ItemType"))
                {
                    dtImport.Columns[p.Key].ColumnName = p.Value;
                }
            });

            ///获取文件保存路径
            SaveFileDialog sfd = new SaveFileDialog();
            // The dialog suggests pathStr plus an underscore and a millisecond timestamp, and
            // ".xlsx" is appended to the chosen name.
            sfd.Filter = "*.xlsx|";
            ///表的名称写成变量
            sfd.FileName = string.Format(pathStr + "_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string strPath = sfd.FileName;
            if (string.IsNullOrEmpty(strPath))
            {
                return;
            }

            // Only writing and opening are inside this try; a failure there is shown and logged in
            // the same way as in ExportExcel.
            try
            {
                TableToExcelForXLSX(dtImport, strPath + ".xlsx");

                if (DrasaRiaMessageBox.ShowConfirmMsg("导出成功，是否打开文件？", "提示") == DialogResult.Yes)
                {
                    try { System.Diagnostics.Process.Start(strPath + ".xlsx"); }
                    catch { DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示"); }
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("导出数据失败", "提示");
                Log.SaveLogByError(string.Format("导出excel模块：导出失败，失败信息：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 导出数据到excel，并返回保存的文件路径
        /// </summary>
        /// <param name="dataTableToExport">数据集</param>
        /// <param name="keyValues">设置列名</param>
        /// <param name="strFileName">文件名</param>
        /// <param name="pathStr">保存目录，返回保存的文件路径</param>
        /// <returns></returns>
        public static bool ExportExcelEx(DataTable dataTableToExport, Dictionary<string, string> keyValues, string strFileName, ref string pathStr)
        {
            // Null or empty data, and a null or empty keyValues map, both count as nothing to
            // export and return false after a message.
            if (dataTableToExport == null || dataTableToExport.Rows.Count <= 0 || keyValues == null || keyValues.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return false;
            }

            // Utils.CountTableAddLineNo is called only when there is no LineNo column, so a table
            // that already has one is passed on unchanged.
            if (!dataTableToExport.Columns.Contains("LineNo"))
            {
                Utils.CountTableAddLineNo(dataTableToExport, "LineNo", 1, 0);
            }

            // The map's keys choose the exported columns in the map's enumeration order, and its
            // values become the header texts.
            List<string> lsKeys = new List<string>();
            ///获取需要导出的列
            foreach (KeyValuePair<string, string> item in keyValues)
            {
                lsKeys.Add(item.Key);
            }

            // Every key must be a column of the table or ToTable throws. This is outside the try,
            // so the exception reaches the caller instead of returning false.
            DataTable dtOut = dataTableToExport.DefaultView.ToTable(false, lsKeys.ToArray());
            keyValues.ToList().ForEach(p =>
            {
                dtOut.Columns[p.Key].ColumnName = p.Value;
            });

            // The final name is strFileName, an underscore, a 17-digit timestamp and .xlsx;
            // strFileName "Sales" gives "Sales_" followed by the digits and ".xlsx".
            strFileName = string.Format(strFileName + "_{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmssfff"), ".xlsx");
            // pathStr is a ref parameter holding the target directory, and here it is replaced by
            // the full file path joined with a backslash. The caller sees that path even when the
            // write then fails and false is returned.
            pathStr = pathStr + "\\" + strFileName;
            try
            {
                TableToExcelForXLSX(dtOut, pathStr);
                return true;
            }
            catch (Exception ex)
            {
                // Write failures are only logged, with no message box, and are reported by
                // returning false.
                Log.SaveLogByError(string.Format("导出excel模块：导出失败，失败信息：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 导入exel表格(模板必须跟控件一致)
        /// </summary>
        public static DataTable ExcelImport()
        {
            // Returns the parsed table, or null when the dialog is cancelled, when the extension
            // is none of txt, xls or xlsx, or when reading fails.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx|txt文件(*.txt)|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension is the text after the last '.', so "a.b.xlsx" gives "xlsx". A
                    // name with no dot gives the whole name, because LastIndexOf returns -1. The
                    // comparisons below ignore case.
                    string ProductName = ofd.SafeFileName.Substring(ofd.SafeFileName.LastIndexOf(".") + 1, ofd.SafeFileName.Length - ofd.SafeFileName.LastIndexOf(".") - 1);
                    if (string.Compare(ProductName, "txt", true) == 0)
                    {
                        return TxtToDataTable(ofd.FileName);
                    }
                    else if (string.Compare(ProductName, "xls", true) == 0 || string.Compare(ProductName, "xlsx", true) == 0)
                    {
                        return ExcelToDataTable(ofd.FileName);
                    }
                }
                catch
                {
                    // Any exception that escapes a reader lands here and is reported as an
                    // unsupported file type. TxtToDataTable catches nothing, so a locked text file
                    // also ends here.
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }

        /// <summary>
        /// txt转dataTable
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static DataTable TxtToDataTable(string fileName)
        {
            // Text is decoded with Encoding.Default, the system's default code page on .NET
            // Framework.
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            string content;
            DataTable dt = new DataTable();

            // These two string columns have the same names ExcelToDataTable gives the first two
            // sheet columns when the header starts in column A, so callers can treat text and
            // Excel imports alike.
            dt.Columns.Add(new DataColumn("column1"));
            dt.Columns.Add(new DataColumn("column2"));

            // Row 0 holds the labels 商品条码 (item barcode) and 盘点数量 (counted quantity), matching the
            // header row that ExcelToDataTable returns as its first data row.
            DataRow dr = dt.NewRow();
            dr["column1"] = "商品条码";
            dr["column2"] = "盘点数量";
            dt.Rows.Add(dr);

            while ((content = sr.ReadLine()) != null)
            {
                // Lines for which Validation.HasChinese returns true are skipped entirely.
                if (!Validation.HasChinese(content))
                {
                    // Tabs, full-width commas and ASCII commas all become spaces, and
                    // RemoveEmptyEntries then collapses runs of spaces; "A100,\t5" splits into
                    // "A100" and "5".
                    content = content.Replace("\t", " ");
                    content = content.Replace("，", " ");
                    content = content.Replace(",", " ");
                    string[] col = content.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Blank lines produce no fields and are skipped.
                    if (col.Length != 0)
                    {
                        // Any field count other than two aborts the whole import: a format message
                        // is shown, the reader is closed and null is returned, discarding the rows
                        // already read.
                        if (col.Length != 2)
                        {
                            DrasaRiaMessageBox.ShowMsg("格式错误，内容只能有四列[商品条码]和[盘点数量],请检查!");
                            sr.Close();
                            return null;
                        }
                        DataRow newRow = dt.NewRow();

                        newRow["column1"] = col[0];
                        newRow["column2"] = col[1];
                        dt.Rows.Add(newRow);
                    }
                }
            }
            sr.Close();
            return dt;
        }

        /// <summary>
        /// Excel转Datatable(Excel 2003和2007)
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static System.Data.DataTable ExcelToDataTable(string filePath)
        {
            // Reads the first sheet of an .xlsx or .xls file into string columns named column1,
            // column2 and so on. The header row is kept as data row 0, and reading stops at the
            // first row that holds no number and no non-blank text. Any exception shows a
            // read-failed message, is logged and gives null.
            DataTable dt = null;
            FileStream fs = null;
            DataColumn column = null;
            DataRow dataRow = null;
            IWorkbook workbook = null;
            ISheet sheet = null;
            IRow row = null;
            ICell cell = null;
            int startRow = 0;
            try
            {
                // The format is chosen from the path. ".xlsx" is tested first because ".xls" is a
                // prefix of it. IndexOf is case-sensitive and needs a match after position 0, so a
                // path such as "Book.XLSX" leaves workbook null and the method returns null
                // without a message.
                using (fs = File.OpenRead(filePath))
                {
                    //20161117修正Excel版本兼容问题
                    //CreateFormatRecord:Format index(188) conflicts with built-in
                    if (filePath.IndexOf(".xlsx") > 0)
                        workbook = new XSSFWorkbook(fs);
                    else if (filePath.IndexOf(".xls") > 0)
                        workbook = new HSSFWorkbook(fs);

                    if (workbook != null)
                    {
                        sheet = workbook.GetSheetAt(0);//读取第一个sheet，当然也可以循环读取每个sheet
                        // dt is created only after a workbook exists, so a null return with no
                        // message means the extension test found no format.
                        dt = new DataTable();
                        if (sheet != null)
                        {
                            // LastRowNum is the zero-based index of the last row, so rowCount > 0
                            // needs at least two rows. A sheet whose only row is row 0 returns an
                            // empty table with no columns.
                            int rowCount = sheet.LastRowNum;//总行数
                            if (rowCount > 0)
                            {
                                // cellCount starts at row 0's LastCellNum and is widened to the
                                // widest of rows 1 to rowCount - 1, so a short header does not
                                // drop trailing data columns. A missing row 0 throws here and ends
                                // in the catch.
                                int cellCount = sheet.GetRow(0).LastCellNum;//列数
                                for (int i = 0; i < rowCount - 1; ++i)
                                {
                                    if (sheet.GetRow(i + 1) != null && cellCount < sheet.GetRow(i + 1).LastCellNum)
                                        cellCount = sheet.GetRow(i + 1).LastCellNum;
                                }

                                // Column names count from row 0's first cell index plus one; a
                                // header starting in column A gives column1 to columnN for N
                                // cells.
                                for (int i = sheet.GetRow(0).FirstCellNum; i < cellCount; ++i)
                                {
                                    column = new DataColumn(string.Format("column{0}", i + 1));
                                    dt.Columns.Add(column);
                                }

                                // startRow is 0, so the header row is read as an ordinary data
                                // row, and callers find their header labels in row 0, as with
                                // TxtToDataTable.
                                for (int i = startRow; i <= rowCount; ++i)
                                {
                                    // isDBNull stays true until a numeric cell or a non-blank
                                    // string is seen. Blank, missing, boolean, formula and error
                                    // cells do not clear it, and cell types without a case leave
                                    // their field as DBNull.
                                    bool isDBNull = true;
                                    row = sheet.GetRow(i);
                                    if (row != null)
                                    {
                                        dataRow = dt.NewRow();
                                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                                        {
                                            cell = row.GetCell(j);
                                            {
                                                if (cell == null)
                                                {
                                                    dataRow[j] = "";
                                                }
                                                else
                                                {
                                                    switch (cell.CellType)
                                                    {
                                                        case CellType.Blank:
                                                            dataRow[j] = "";
                                                            break;
                                                        case CellType.Numeric:
                                                            isDBNull = false;
                                                            // Format indices 14, 31, 57 and 58 are treated as
                                                            // dates and read through DateCellValue; other
                                                            // numeric cells keep their double value. In both
                                                            // cases the string column stores the value's text
                                                            // form.
                                                            short format = cell.CellStyle.DataFormat;
                                                            if (format == 14 || format == 31 || format == 57 || format == 58)
                                                            {
                                                                dataRow[j] = cell.DateCellValue;
                                                            }
                                                            else
                                                            {
                                                                dataRow[j] = cell.NumericCellValue;
                                                            }
                                                            break;
                                                        case CellType.String:
                                                            // Strings are trimmed before they are stored, so
                                                            // whitespace-only text counts as empty.
                                                            if (!string.IsNullOrEmpty(cell.StringCellValue.Trim()))
                                                            {
                                                                isDBNull = false;
                                                            }
                                                            dataRow[j] = cell.StringCellValue.Trim();
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        // The first present row with no content ends the import:
                                        // the table built so far is returned and later rows are
                                        // ignored, so a row 5 that exists but holds only blanks
                                        // hides rows 6 onward. Rows absent from the sheet, where
                                        // GetRow gives null, are skipped without stopping.
                                        if (isDBNull)
                                        {
                                            return dt;
                                        }
                                        dt.Rows.Add(dataRow);
                                    }
                                }
                            }
                        }
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                // Every failure, such as a locked file, a corrupt workbook or a missing header
                // row, gives the same message and a log entry containing the path and the
                // exception.
                DrasaRiaMessageBox.ShowMsg("文件读取失败，请检查文件规则或文件是否被占用", "提示");
                Log.SaveLogByError(string.Format("读取文件转Excel：读取文件[{0}]失败，失败信息:{1}", filePath, ex));
                return null;
            }
        }


        /// <summary>
        /// 导入商品信息，并返回提示信息 message
        /// </summary>
        /// <param name="message">返回提示信息</param> 
        /// <returns></returns>
        public static DataTable ExcelImport(out string message)
        {
            // message starts empty and stays empty on cancel. It is set by a caught exception
            // here, or passed through from ExcelToDataTable(filePath, out message).
            message = "";
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension is taken as the text between the first and second '.'. So
                    // "a.b.xlsx" yields "b" and returns null with no message, while a name with no
                    // dot throws IndexOutOfRangeException and sets the unsupported-type message.
                    if (string.Compare(ofd.SafeFileName.Split('.')[1], "xls", true) == 0 || string.Compare(ofd.SafeFileName.Split('.')[1], "xlsx", true) == 0)
                    {
                        return ExcelToDataTable(ofd.FileName, out message);
                    }
                }
                catch
                {
                    message = "仅支持excel，请勿打开其他类型文件";
                }
            }
            return null;
        }
        /// <summary>
        /// Excel转Datatable(Excel 2003和2007)，并返回提示信息 message
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="message">返回提示信息</param> 
        /// <returns></returns>
        public static System.Data.DataTable ExcelToDataTable(string filePath, out string message)
        {
            // Imports the item template that ExprotItems produces. The first sheet is mapped by
            // position onto the ItemTmpColumns keys, note and header rows are skipped, and each
            // data row is checked by CheckRow and CheckCell. The first failed check aborts with
            // null and a message giving the row number. Unlike ExcelToDataTable(filePath), empty
            // rows are skipped rather than ending the read.
            DataTable dt = null;
            FileStream fs = null;
            DataColumn column = null;
            DataRow dataRow = null;
            IWorkbook workbook = null;
            ISheet sheet = null;
            IRow row = null;
            ICell cell = null;
            message = "";
            try
            {
                using (fs = File.OpenRead(filePath))
                {
                    //20161117修正Excel版本兼容问题
                    //CreateFormatRecord:Format index(188) conflicts with built-in
                    if (filePath.IndexOf(".xlsx") > 0)
                        workbook = new XSSFWorkbook(fs);
                    else if (filePath.IndexOf(".xls") > 0)
                        workbook = new HSSFWorkbook(fs);

                    if (workbook != null)
                    {
                        sheet = workbook.GetSheetAt(0);//读取第一个sheet，当然也可以循环读取每个sheet
                        dt = new DataTable();
                        if (sheet != null)
                        {
                            int rowCount = sheet.LastRowNum;//总行数
                            if (rowCount > 0)
                            {
                                int cellCount = 0;//列数
                                int startRow = 0;
                                // The template check looks only at the last row. It must exist and
                                // must have no more than ItemTmpColumns.Count (41) cells, so a
                                // file with extra trailing columns is rejected before any row is
                                // read.
                                row = sheet.GetRow(rowCount);
                                if (row == null)
                                {
                                    message = "请检查文件模板是否符合导出规则";
                                    return null;
                                }
                                cellCount = ItemTmpColumns.Count;
                                if (row.LastCellNum > cellCount)
                                {
                                    message = "请检查文件模板是否符合导出规则";
                                    return null;
                                }

                                // DataTable columns are named by the ItemTmpColumns keys in
                                // enumeration order, so sheet column j fills the column of the
                                // j-th key. In the initializer order, index 0 is ItemCode, 7
                                // PurchasePrice, 8 RetailPrice, 13 SelfNum, 14 SortNo and 15
                                // InitStock; these are the indices CheckCell tests.
                                foreach (KeyValuePair<string, string> item in ItemTmpColumns)
                                {
                                    column = new DataColumn(item.Key);
                                    dt.Columns.Add(column);
                                }

                                for (int i = 0; i <= rowCount; ++i)
                                {
                                    bool isDBNull = true;
                                    row = sheet.GetRow(i);
                                    if (row != null)
                                    {
                                        // A row whose first cell text starts with 说明 is skipped;
                                        // that is how the merged note row written by
                                        // TableToExcelForXLSXExtend with IsMerge begins.
                                        if (row.GetCell(0) != null && row.GetCell(0).ToString().StartsWith("说明")) //去除模板说明
                                        {
                                            continue;
                                        }
                                        // A row is also skipped when its cell at position i, the
                                        // same number as the row index, equals any template label
                                        // in ItemTmpColumns.
                                        string columnName = row.GetCell(i) + "";
                                        List<KeyValuePair<string, string>> lsKeyValues = ItemTmpColumns.ToList().FindAll(p => p.Value.Equals(row.GetCell(i) + ""));
                                        if (columnName != null && lsKeyValues != null && lsKeyValues.Count > 0)                        //跳过首行 Exl 列名比较
                                        {
                                            continue;
                                        }

                                        try
                                        {
                                            // startRow is 0 here, so the barcode is column 0 and
                                            // the name is column 1, matching ItemCode and
                                            // ItemName. A row missing either is skipped silently,
                                            // before CheckRow sees it.
                                            string strItemCode = (row.GetCell(startRow) + "").Trim();  //验证 首行数据 商品条码 和 商品名称 是否合法
                                            string strIteName = (row.GetCell(startRow + 1) + "").Trim();
                                            if (string.IsNullOrEmpty(strItemCode) || string.IsNullOrEmpty(strIteName))
                                            {
                                                continue;
                                            }

                                            // CheckRow receives the zero-based row index and
                                            // reports it one-based. Its failure aborts the whole
                                            // import with its message.
                                            if (!CheckRow(i, strItemCode, strIteName, out message))
                                            {
                                                return null;
                                            }
                                        }
                                        catch
                                        {
                                            // An exception while reading these two cells skips the
                                            // row instead of failing the import.
                                            continue;
                                        }

                                        dataRow = dt.NewRow();
                                        // Reads cells 0 to 40, because cellCount is the template
                                        // size and not the row's own length. Missing cells become
                                        // empty strings.
                                        for (int j = startRow; j < cellCount; ++j)
                                        {
                                            cell = row.GetCell(j);

                                            // Each cell is validated before its value is stored,
                                            // so an invalid price, item number, sort number or
                                            // initial stock stops the import at the first cell
                                            // that fails.
                                            if (!CheckCell(row, i, j, out message))
                                            {
                                                return null;
                                            }

                                            if (cell == null)
                                            {
                                                dataRow[j] = "";
                                            }
                                            else
                                            {
                                                switch (cell.CellType)
                                                {
                                                    case CellType.Blank:
                                                        dataRow[j] = "";
                                                        break;
                                                    case CellType.Numeric:
                                                        isDBNull = false;
                                                        short format = cell.CellStyle.DataFormat;
                                                        if (format == 14 || format == 31 || format == 57 || format == 58)
                                                        {
                                                            dataRow[j] = cell.DateCellValue;
                                                        }
                                                        else
                                                        {
                                                            decimal decimalTmp;
                                                            // Non-date numbers go through their double text into
                                                            // decimal and are rounded to two places with
                                                            // Decimal.Round's default banker's rounding: 12.345
                                                            // gives 12.34 and 12.355 gives 12.36. Text decimal
                                                            // cannot parse, such as exponent notation for very
                                                            // large or very small doubles, becomes 0.00.
                                                            if (decimal.TryParse(cell.NumericCellValue.ToString(), out decimalTmp))
                                                            {
                                                                dataRow[j] = Decimal.Round(decimalTmp, 2);
                                                            }
                                                            else
                                                            {
                                                                dataRow[j] = 0.00m;
                                                            }
                                                        }
                                                        break;
                                                    case CellType.String:
                                                        if (!string.IsNullOrEmpty(cell.StringCellValue.Trim()))
                                                        {
                                                            isDBNull = false;
                                                        }
                                                        dataRow[j] = cell.StringCellValue.Trim();
                                                        break;
                                                }
                                            }
                                        }
                                        // Rows with no number and no non-blank text are left out
                                        // here, and reading continues with the next row.
                                        if (!isDBNull)
                                        {
                                            dt.Rows.Add(dataRow);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reaching this point always leaves message empty, including the case where the
                // extension test found no workbook and dt is null.
                message = "";
                return dt;
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                // Any exception, including a locked or corrupt file, returns null with the
                // read-failed message and logs the path and the exception.
                message = "文件读取失败，请检查文件规则或文件是否被占用";
                Log.SaveLogByError(string.Format("读取文件转Excel：读取文件[{0}]失败，失败信息:{1}", filePath, ex));
                return null;
            }
        }


        /// <summary>
        /// 验证单元格中的值
        /// </summary>
        /// <param name="row">当前行集合</param>
        /// <param name="nFirstCellNum">行开始索引</param>
        /// <param name="nCurrentIndex">验证列</param>
        /// <param name="message">验证消息</param>
        /// <returns></returns>
        private static bool CheckCell(IRow row, int nFirstCellNum, int nCurrentIndex, out string message)
        {
            // Validates one template cell by its column index. The cell is read as text by
            // concatenation, so a missing cell gives "" and a numeric cell gives its number text.
            // nFirstCellNum receives the zero-based row index and is reported one-based, so row
            // index 4 appears as 第5行.
            string strValue = row.GetCell(nCurrentIndex) + "";
            int nCell = nFirstCellNum;
            nCell += 1;

            // Column 7 (purchase price) is required and must also pass CheckValue.
            if (nCurrentIndex == 7 && string.IsNullOrEmpty(strValue))
            {
                message = string.Format("第{0}行商品进货价不允许为空", nCell);
                return false;
            }

            if (nCurrentIndex == 7 && !string.IsNullOrEmpty(strValue) && !CheckValue(strValue, out message, nCell, "商品进货价"))
            {
                return false;
            }

            // Column 8 (retail price) follows the same rule: it must be non-empty and must pass
            // CheckValue.
            if (nCurrentIndex == 8 && string.IsNullOrEmpty(strValue))
            {
                message = string.Format("第{0}行商品销售价不允许为空", nCell);
                return false;
            }

            if (nCurrentIndex == 8 && !string.IsNullOrEmpty(strValue) && !CheckValue(strValue, out message, nCell, "商品销售价"))
            {
                return false;
            }

            // Column 13 (item number) may be empty, but when it is filled Utils.Islegal must
            // accept it.
            if (nCurrentIndex == 13 && !string.IsNullOrEmpty(strValue) && !Utils.Islegal(strValue))
            {
                message = string.Format("第{0}行{1}商品货号格式错误", nCell, strValue);
                return false;
            }

            #region 商品序号 与 初始库存

            // Columns 14 (sort number) and 15 (initial stock) are optional, but when present they
            // must be numeric and within CheckValue's limit.
            if (nCurrentIndex == 14 || nCurrentIndex == 15)
            {
                if (!string.IsNullOrEmpty(strValue))
                {
                    if (nCurrentIndex == 14 && !CheckValue(strValue, out message, nCell, "商品序号"))
                    {
                        return false;
                    }

                    if (nCurrentIndex == 15 && !CheckValue(strValue, out message, nCell, "初始库存"))
                    {
                        return false;
                    }
                }

            }

            #endregion

            // Every other column, and every cell that passes, leaves message empty.
            message = "";
            return true;
        }

        /// <summary>
        /// 验证 数值型 数据
        /// </summary>
        /// <param name="strVal">验证数据</param>
        /// <param name="message">错误消息</param>
        /// <param name="nCell">行数</param>
        /// <param name="strTitle">错误提示通用部分</param>
        /// <returns></returns>
        private static bool CheckValue(string strVal, out string message, int nCell, string strTitle)
        {
            // Accepts any text that decimal.TryParse reads under the current culture, negatives
            // included, up to and including 10,000,000. "10000000" passes, while "10000000.01"
            // fails with the too-large message.
            decimal decimalTmp;
            bool isValidData = decimal.TryParse(strVal, out decimalTmp);
            if (!isValidData)
            {
                // Format arguments: {0} is the row, {1} the field title, {2} the hint text and {3}
                // the rejected value.
                message = string.Format("第{0}行{1}:{3}格式错误，再次提示：\r\n{1}{2}", nCell, strTitle, "只能是数字，并且长度不允许超过8位", strVal);
                return false;
            }

            if (isValidData && decimalTmp > 10000000)
            {
                message = string.Format("第{0}行{1}太大，再次提示：\r\n{1}{2}", nCell, strTitle, "不允许超过1000万");
                return false;
            }

            message = "";
            return true;
        }

        /// <summary>
        /// 验证行
        /// </summary>
        /// <param name="nCurrentIndex">行标</param>
        /// <param name="strItemCode">商品条码</param>
        /// <param name="strItemName">商品名称</param>
        /// <param name="message">提示行</param>
        /// <returns></returns>
        private static bool CheckRow(int nCurrentIndex, string strItemCode, string strItemName, out string message)
        {
            // Checks barcode and then name, returning on the first failure. The barcode must be
            // non-empty, at most 30 characters and accepted by Utils.Islegal; the name must be
            // non-empty and at most 50 characters. A 31-character barcode therefore fails before
            // the name is looked at.
            int nRow = nCurrentIndex;
            nRow += 1;
            if (string.IsNullOrEmpty(strItemCode))
            {
                message = string.Format("第{0}行商品条码为空，再次提示：\r\n{1}", nRow, "商品条码不允许为空");
                return false;
            }

            if (!string.IsNullOrEmpty(strItemCode) && strItemCode.Length > 30)
            {
                message = string.Format("第{0}行商品条码长度过长，再次提示：\r\n{1}", nRow, "商品条码长度不允许超过30位");
                return false;
            }

            if (!Utils.Islegal(strItemCode))
            {
                message = string.Format("第{0}行商品条码\r\n{1}不规范", nRow, strItemCode);
                return false;
            }

            if (string.IsNullOrEmpty(strItemName))
            {
                message = string.Format("第{0}行商品名称为空，再次提示：\r\n{1}", nRow, "商品名称不允许为空");
                return false;
            }

            if (!string.IsNullOrEmpty(strItemName) && strItemName.Length > 50)
            {
                message = string.Format("第{0}行商品名称长度过长，再次提示：\r\n{1}", nRow, "商品名称长度不允许超过50位");
                return false;
            }

            message = "";
            return true;
        }
        #region 导出模板列
        /// <summary>
        /// 商品模板列 Exl 列名
        /// </summary>
        static Dictionary<string, string> ItemTmpColumns = new Dictionary<string, string>()
        {
            {"ItemCode","商品条码"},
            {"ItemName","商品名称"},
            {"Specification","规格"},
            {"UnitName","单位"},
            {"CateName","类别"},
            {"BrandName","品牌"},
            {"VendorName","供应商"},
            {"PurchasePrice","进货价"},
            {"RetailPrice","销售价"},
            {"VipPrice1","会员价1"},
            {"WholePrice1","批发价1"},
            {"ItemStatus","商品状态"},
            {"MeasureFlagName","计价方式"},
            {"SelfNum","货号"},
            {"SortNo","商品序号"},
            {"InitStock","初始库存"},
            {"Color","颜色"},
            {"Size","尺码"},
            {"Define1","自定义1"},
            {"Define2","自定义2"},
            {"Define3","自定义3"},
            {"Define4","自定义4"},
            {"Define5","自定义5"},
            {"PlaceOrigin","产地"},
            {"Remark","备注"},
            {"VipPrice2","会员价2"},
            {"VipPrice3","会员价3"},
            {"VipPrice4","会员价4"},
            {"VipPrice5","会员价5"},
            {"WholePrice2","批发价2"},
            {"WholePrice3","批发价3"},
            {"WholePrice4","批发价4"},
            {"WholePrice5","批发价5"},
            {"ValidityDays","有效天数"},
            {"Composition","成份"},
            {"Grade","等级"},
            {"Fabric","面料"},
            {"ProductionDate","生产日期"},
            {"MaxStock","最大库存"},
            {"MinStock","最小库存"},
            {"IsPointName","是否积分"}
        };

        #endregion


        /// <summary>
        /// 导入商品信息
        /// </summary>
        public static DataTable ExcelPurchImport()
        {
            // Same dispatch as ExcelImport, but text files go to TxtPurchToDataTable. The
            // extension is the part between the first and second '.', as in ExcelImport(out
            // message).
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx|txt文件(*.txt)|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (string.Compare(ofd.SafeFileName.Split('.')[1], "txt", true) == 0)
                    {
                        return TxtPurchToDataTable(ofd.FileName);
                    }
                    else if (string.Compare(ofd.SafeFileName.Split('.')[1], "xls", true) == 0 || string.Compare(ofd.SafeFileName.Split('.')[1], "xlsx", true) == 0)
                    {
                        return ExcelToDataTable(ofd.FileName);
                    }
                }
                catch
                {
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }


        /// <summary>
        /// txt转dataTable
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static DataTable TxtPurchToDataTable(string fileName)
        {
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            string content;
            DataTable dt = new DataTable();

            // Four columns for barcode, quantity, price and gift quantity. Their labels go in row
            // 0, matching the header row ExcelToDataTable returns.
            dt.Columns.Add(new DataColumn("column1"));
            dt.Columns.Add(new DataColumn("column2"));
            dt.Columns.Add(new DataColumn("column3"));
            dt.Columns.Add(new DataColumn("column4"));

            DataRow dr = dt.NewRow();
            dr["column1"] = "商品条码";
            dr["column2"] = "数量";
            dr["column3"] = "价格";
            dr["column4"] = "赠送数量";
            dt.Rows.Add(dr);

            // Lines go through the same Validation.HasChinese skip and the same tab, comma and
            // space splitting as TxtToDataTable.
            while ((content = sr.ReadLine()) != null)
            {
                if (!Validation.HasChinese(content))
                {
                    content = content.Replace("\t", " ");
                    content = content.Replace("，", " ");
                    content = content.Replace(",", " ");
                    string[] col = content.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (col.Length != 0)
                    {
                        // A line needs at least two fields; a single field aborts the import with
                        // null after closing the reader.
                        if (col.Length <= 1)
                        {
                            DrasaRiaMessageBox.ShowMsg("格式错误，内容只能有四列[商品条码],[价格],[数量]和[赠送数量],请检查!");
                            sr.Close();
                            return null;
                        }
                        DataRow newRow = dt.NewRow();
                        newRow["column1"] = col[0];
                        newRow["column2"] = col[1];
                        // Missing fields get defaults: the price becomes the text "default" and
                        // the gift quantity "0", and fields after the fourth are ignored. So "A1
                        // 3" gives A1, 3, default, 0.
                        newRow["column3"] = col != null && col.Count() >= 3 ? col[2] : "default"; ;
                        newRow["column4"] = col != null && col.Count() >= 4 ? col[3] : "0";
                        dt.Rows.Add(newRow);
                    }
                }
            }
            sr.Close();
            return dt;
        }

        /// <summary>
        /// 导入商品信息
        /// </summary>
        public static DataTable ExcelGoodImport(List<string> listComluns)
        {
            // Text files are read against the caller's column list, while Excel files ignore
            // listComluns and go through ExcelToDataTable.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx|txt文件(*.txt)|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (string.Compare(ofd.SafeFileName.Split('.')[1], "txt", true) == 0)
                    {
                        return TxtGoodToDataTable(ofd.FileName, listComluns);
                    }
                    else if (string.Compare(ofd.SafeFileName.Split('.')[1], "xls", true) == 0 || string.Compare(ofd.SafeFileName.Split('.')[1], "xlsx", true) == 0)
                    {
                        return ExcelToDataTable(ofd.FileName);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }


        /// <summary>
        /// txt转dataTable
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static DataTable TxtGoodToDataTable(string fileName, List<string> listComlun)
        {
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            string content;
            // Builds one string column per entry of listComlun, named column0 upward (zero-based,
            // unlike the other text readers), and puts the entries themselves in row 0 as headers.
            int count = listComlun.Count;
            string strCols = string.Empty;
            DataTable dt = new DataTable();
            ///添加执列
            for (int i = 0; i < listComlun.Count; i++)
            {
                string colName;
                colName = string.Format("column{0}", i);

                dt.Columns.Add(new DataColumn(colName));
            }

            ///第一行添加 excel 列名

            int nColumn = 0;
            dt.Rows.Add(dt.NewRow());

            foreach (string strHeaderTxt in listComlun)
            {
                // strCols collects the labels, each followed by a comma, as in "A,B,C,", for the
                // format message below.
                strCols += strHeaderTxt + ",";

                string columnName = string.Format("column{0}", nColumn);
                dt.Rows[0][columnName] = strHeaderTxt;
                nColumn++;
            }

            while ((content = sr.ReadLine()) != null)
            {
                if (!Validation.HasChinese(content))
                {
                    content = content.Replace("\t", " ");
                    content = content.Replace("，", " ");
                    content = content.Replace(",", " ");
                    string[] strArrCols = content.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (strArrCols.Length != 0)
                    {
                        // A line with fewer than two fields aborts the import with null.
                        if (strArrCols.Length < 2)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("格式错误，内容只能有{0}列[{1}]请检查!", count, strCols));
                            sr.Close();
                            return null;
                        }
                        // nRow is the index of the row added next, so the loop below fills that
                        // new row.
                        int nRow = dt.Rows.Count;
                        dt.Rows.Add(dt.NewRow());
                        int i = 0;
                        foreach (string item in listComlun)
                        {
                            string columnName = string.Format("column{0}", i);
                            // Fields fill the columns from left to right only when the line has no
                            // more fields than there are columns, and missing fields become
                            // "default". With three columns, "A1 5" gives A1, 5, default, while
                            // "A1 5 6 7" gives default in all three.
                            if ((strArrCols.Length <= listComlun.Count) && (i + 1 <= strArrCols.Length))
                            {
                                dt.Rows[nRow][columnName] = strArrCols[i];
                            }
                            else
                            {
                                dt.Rows[nRow][columnName] = "default";
                            }
                            i++;
                        }
                    }
                }
            }
            sr.Close();
            return dt;
        }

        #region 通用的Excel表格生成模板
        /// <summary>
        ///  将Datatable导出为Excel文件,并提示打开文件
        /// </summary>
        /// <param name="dataTableToExport">数据源</param>
        /// <param name="dataGridView">当前控件</param>
        /// <param name="pathStr"></param>
        public static void ExportExtendExcel(DataTable dataTableToExport, DataGridView dataGridView, string pathStr, bool IsMerge)
        {
            if (dataTableToExport == null || dataTableToExport.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }

            List<string> strColList = new List<string>();
            List<string> strColNameList = new List<string>();
            DataTable dtOut;
            bool IsExport = true;
            // Exports exactly the visible grid columns, without the exclusion list or the fixed
            // name lists used in ExportExcel.
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (dataGridView.Columns[i].Visible && IsExport)
                {
                    strColList.Add(dataGridView.Columns[i].DataPropertyName);
                    strColNameList.Add(dataGridView.Columns[i].Name);
                }
            }
            // Projection and renaming run outside the try, so a missing DataPropertyName or a
            // repeated header text throws to the caller.
            dtOut = dataTableToExport.DefaultView.ToTable(false, strColList.ToArray());

            for (int i = 0; i < strColList.Count; i++)
            {
                dtOut.Columns[strColList[i]].ColumnName = dataGridView.Columns[strColNameList[i]].HeaderText;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.xlsx|";
            ///表的名称写成变量
            sfd.FileName = string.Format(pathStr + "_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string strPath = sfd.FileName;
            if (string.IsNullOrEmpty(strPath))
            {
                return;
            }


            try
            {
                // IsMerge is passed through, so the file may start with the 说明 note row that the
                // item import skips.
                TableToExcelForXLSXExtend(dtOut, strPath + ".xlsx", IsMerge);
                if (DrasaRiaMessageBox.ShowConfirmMsg("导出成功，是否打开文件？", "提示") == DialogResult.Yes)
                {
                    try { System.Diagnostics.Process.Start(strPath + ".xlsx"); }
                    catch { DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示"); }
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("导出数据失败", "提示");
                Log.SaveLogByError(string.Format("导出excel模块：导出失败，失败信息：{0}", ex.ToString()));
            }
        }
        #endregion

        #region 通用的Excel表格生成模板
        /// <summary>
        /// txt转dataTable
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static DataTable TxtToDataTableExed(string fileName)
        {
            // Same as TxtToDataTable, except that row 0 labels the second column 数量 (quantity)
            // instead of 盘点数量.
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            string content;
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("column1"));
            dt.Columns.Add(new DataColumn("column2"));

            DataRow dr = dt.NewRow();
            dr["column1"] = "商品条码";
            dr["column2"] = "数量";
            dt.Rows.Add(dr);

            while ((content = sr.ReadLine()) != null)
            {
                if (!Validation.HasChinese(content))
                {
                    content = content.Replace("\t", " ");
                    content = content.Replace("，", " ");
                    content = content.Replace(",", " ");
                    string[] col = content.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (col.Length != 0)
                    {
                        if (col.Length != 2)
                        {
                            DrasaRiaMessageBox.ShowMsg("格式错误，内容只能有四列[商品条码]和[盘点数量],请检查!");
                            sr.Close();
                            return null;
                        }
                        DataRow newRow = dt.NewRow();

                        newRow["column1"] = col[0];
                        newRow["column2"] = col[1];
                        dt.Rows.Add(newRow);
                    }
                }
            }
            sr.Close();
            return dt;
        }

        /// <summary>
        /// 导入exel表格
        /// </summary>
        public static DataTable ExcelImportExed()
        {
            // Same as ExcelImport, with text files routed to TxtToDataTableExed.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx|txt文件(*.txt)|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string ProductName = ofd.SafeFileName.Substring(ofd.SafeFileName.LastIndexOf(".") + 1, ofd.SafeFileName.Length - ofd.SafeFileName.LastIndexOf(".") - 1);
                    if (string.Compare(ProductName, "txt", true) == 0)
                    {
                        return TxtToDataTableExed(ofd.FileName);
                    }
                    else if (string.Compare(ProductName, "xls", true) == 0 || string.Compare(ProductName, "xlsx", true) == 0)
                    {
                        return ExcelToDataTable(ofd.FileName);
                    }
                }
                catch
                {
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }


        /// <summary>
        /// 导入exel表格
        /// </summary>
        public static DataTable CustExcelImport()
        {
            // Excel-only import through CustExcelToDataTable. Other extensions return null without
            // a message, and any exception shows the unsupported-type message.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string ProductName = ofd.SafeFileName.Substring(ofd.SafeFileName.LastIndexOf(".") + 1, ofd.SafeFileName.Length - ofd.SafeFileName.LastIndexOf(".") - 1);
                    if (string.Compare(ProductName, "xls", true) == 0 || string.Compare(ProductName, "xlsx", true) == 0)
                    {
                        return CustExcelToDataTable(ofd.FileName);
                    }
                }
                catch
                {
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }

        /// <summary>
        /// 通用的Excel导入模板
        /// Excel转DataTable(EXCEL2007)
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static DataTable CustExcelToDataTable(string filePath)
        {
            // Works like ExcelToDataTable(filePath), except that columns take their names from the
            // header row and reading starts at row 1, so the header is not returned as data.
            DataTable dt = null;
            FileStream fs = null;
            DataColumn column = null;
            DataRow dataRow = null;
            IWorkbook workbook = null;
            ISheet sheet = null;
            IRow row = null;
            ICell cell = null;
            //通用Excel导出 从第二行开始导入
            int startRow = 1;
            try
            {
                using (fs = File.OpenRead(filePath))
                {
                    if (filePath.IndexOf(".xlsx") > 0)
                        workbook = new XSSFWorkbook(fs);
                    else if (filePath.IndexOf(".xls") > 0)
                        workbook = new HSSFWorkbook(fs);

                    if (workbook != null)
                    {
                        sheet = workbook.GetSheetAt(0);//读取第一个sheet，当然也可以循环读取每个sheet
                        dt = new DataTable();
                        if (sheet != null)
                        {
                            //20161117解决：表格中间有空行时，空行下部数据获取不到问题
                            int rowCount = sheet.LastRowNum;//总行数
                            if (rowCount > 0)
                            {
                                // cellCount is widened across the rows in the same way as in
                                // ExcelToDataTable, so it can exceed the header's width.
                                int cellCount = sheet.GetRow(0).LastCellNum;//列数
                                for (int i = 0; i < rowCount - 1; ++i)
                                {
                                    if (sheet.GetRow(i + 1) != null && cellCount < sheet.GetRow(i + 1).LastCellNum)
                                        cellCount = sheet.GetRow(i + 1).LastCellNum;
                                }

                                for (int i = sheet.GetRow(0).FirstCellNum; i < cellCount; ++i)
                                {
                                    //20161117解决：通过Excel表格获取列名，防止用户修改表格列名
                                    cell = sheet.GetRow(0).GetCell(i);
                                    // The header cell's trimmed text names its column, and blank
                                    // text gives "cell" plus the index, so a blank header in
                                    // column C becomes "cell2". A missing header cell, which
                                    // includes any column past the header when a data row is
                                    // wider, or two equal names, throws and ends in the
                                    // read-failed message.
                                    column = new DataColumn(string.IsNullOrEmpty(cell.StringCellValue.Trim()) ? string.Format("cell{0}", i) : cell.StringCellValue.Trim());
                                    dt.Columns.Add(column);
                                }

                                // startRow is 1, so data begins below the header row.
                                for (int i = startRow; i <= rowCount; ++i)
                                {
                                    bool isDBNull = true;
                                    row = sheet.GetRow(i);
                                    if (row != null)
                                    {
                                        dataRow = dt.NewRow();
                                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                                        {
                                            cell = row.GetCell(j);
                                            if (cell == null)
                                            {
                                                dataRow[j] = "";
                                            }
                                            else
                                            {
                                                switch (cell.CellType)
                                                {
                                                    case CellType.Blank:
                                                        dataRow[j] = "";
                                                        break;
                                                    case CellType.Numeric:
                                                        isDBNull = false;
                                                        short format = cell.CellStyle.DataFormat;
                                                        if (format == 14 || format == 31 || format == 57 || format == 58)
                                                        {
                                                            dataRow[j] = cell.DateCellValue;
                                                        }
                                                        else
                                                        {
                                                            dataRow[j] = cell.NumericCellValue;
                                                        }
                                                        break;
                                                    case CellType.String:
                                                        if (!string.IsNullOrEmpty(cell.StringCellValue.Trim()))
                                                        {
                                                            isDBNull = false;
                                                        }
                                                        dataRow[j] = cell.StringCellValue.Trim();
                                                        break;
                                                }
                                            }
                                        }
                                        // As in ExcelToDataTable, the first present row with no
                                        // number and no non-blank text ends the read and returns
                                        // what has been gathered so far.
                                        if (isDBNull)
                                        {
                                            return dt;
                                        }
                                        dt.Rows.Add(dataRow);
                                    }
                                }
                            }
                        }
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                // Any exception shows the read-failed message and logs the path and the exception
                // before returning null.
                DrasaRiaMessageBox.ShowMsg("文件读取失败，请检查文件规则或文件是否被占用", "提示");
                Log.SaveLogByError(string.Format("读取文件转Excel：读取文件[{0}]失败，失败信息:{1}", filePath, ex));
                return null;
            }
        }
        #endregion
    }
}

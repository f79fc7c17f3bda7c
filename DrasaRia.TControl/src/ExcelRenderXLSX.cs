/*
 * Moves tabular data between spreadsheets or delimited text files and DataTables using NPOI, and
 * drives the WinForms open and save dialogs around those conversions. Import entry points show an
 * OpenFileDialog, choose a reader from the file extension, and return a DataTable or null,
 * reporting problems through DrasaRiaMessageBox, the log or an out message. Export entry points
 * pick columns from a DataGridView or a key map, project them with DataView.ToTable and rename
 * them to display headers. They then hand the result to one of two xlsx writers, which build the
 * workbook in memory before writing the file. The static ItemTmpColumns map fixes column order and
 * labels for both the item export and the template-checked item import.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using DrasaRia.TLog;
using System.Linq;

namespace DrasaRia.TControl
{
    /// <summary>
    /// Holds only static members; its one piece of shared state, ItemTmpColumns, is never modified
    /// here, so the methods can be called in any order.
    /// </summary>
    public class ExcelRenderXLSX
    {
        #region 将excel导入到Datatable

        /// <summary> 
        /// 将excel中的数据导入到DataTable,基于2007以上 
        /// </summary> 
        /// <param name="file">excel文件路径</param> 
        /// <returns></returns> 
        public static DataTable ExcelToTableForXLSX(string file)
        {
            // Reads the first sheet of an xlsx workbook: the sheet's first stored row supplies
            // column names, and every later stored row becomes a DataRow if at least one of its
            // cells holds text. The reader is XSSF only, so an .xls file is not accepted by the
            // XSSF constructor and throws. The DataColumns are created with names only, so they
            // are string columns and every cell value is kept in its string form.
            DataTable dt = new DataTable();
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // Only sheet 0 is read and other sheets are ignored; the FileStream stays open for
                // the whole parse because the using block spans both loops.
                ISheet sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                // FirstRowNum is the first row stored in the sheet, not necessarily row 0, so
                // leading empty rows are passed over and the header can sit lower in the sheet.
                IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
                // columns records each header index so that the data loop fills the same
                // positions; since every index is added, it is simply 0 to LastCellNum - 1.
                List<int> columns = new List<int>();
                // LastCellNum is one past the last cell index, so a header with cells A to D gives
                // i = 0..3 and four DataColumns.
                for (int i = 0; i < headerRow.LastCellNum; i++)
                {
                    object headerValue = GetValueTypeForXLSX(headerRow.GetCell(i) as XSSFCell);
                    // A blank or missing header cell gets a name built from its index, e.g. an
                    // empty third header becomes Columns2; two equal non-empty headers make
                    // Columns.Add throw DuplicateNameException.
                    if (headerValue == null || headerValue.ToString() == string.Empty)
                    {
                        dt.Columns.Add(new DataColumn("Columns" + i.ToString()));
                    }
                    else
                        dt.Columns.Add(new DataColumn(headerValue.ToString()));
                    columns.Add(i);
                }
                // Data starts at the row after the header and runs through LastRowNum inclusive,
                // which is the index of the last stored row rather than a count.
                for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                {
                    if (sheet.GetRow(i) == null)
                        continue;
                    // The row is built detached and added only when it carries content, so an
                    // all-blank row leaves no trace in dt.
                    DataRow dr = dt.NewRow();
                    bool hasValue = false;
                    // Cells past the header's width are never read, so a data row longer than the
                    // header is cut to the header's columns.
                    foreach (int j in columns)
                    {
                        // Rows that are not stored in the sheet are skipped above, so GetRow
                        // returns a row here.
                        dr[j] = GetValueTypeForXLSX(sheet.GetRow(i).GetCell(j) as XSSFCell);
                        // A value counts as content only if its text form is non-empty; blank
                        // cells (null from GetValueTypeForXLSX) and empty strings both fail this
                        // test.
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
            // The result can have zero rows when no data row carries content; the file stream is
            // already closed here by the using block.
            return dt;
        }
        #endregion

        #region 将DataTable中的数据写到excel中
        /// <summary> 
        /// DataTable导出到Excel文件
        /// </summary> 
        /// <param name="dt">DataTable数据源</param> 
        /// <param name="file">excel文件路径</param> 
        public static void TableToExcelForXLSX(DataTable dt, string file)
        {
            //创建workbook和sheet对象
            XSSFWorkbook book = new XSSFWorkbook();
            //创建sheet对象
            ISheet sheet = book.CreateSheet("sheet1");

            //创建样式（标题）
            ICellStyle headStyle = book.CreateCellStyle();
            // Writes dt to a new single-sheet xlsx file at file: row 0 holds the column names in
            // bold, each DataRow follows on its own sheet row, and the last DataRow is restyled as
            // a total row. The cell type follows the runtime type of each value, so integers and
            // decimals stay numeric in the sheet, while dates and everything else become text. The
            // styles below are created once per workbook and shared by many cells.
            headStyle.Alignment = HorizontalAlignment.Center;
            headStyle.VerticalAlignment = VerticalAlignment.Center;
            //创建样式2
            ICellStyle headStyle2 = book.CreateCellStyle();
            // headStyle2 is the header style: vertically centred like headStyle but left aligned,
            // with a 12-point font of weight 700.
            IFont font = book.CreateFont();
            font.FontHeightInPoints = 12;
            font.Boldweight = 700;
            headStyle2.CloneStyleFrom(headStyle);
            headStyle2.SetFont(font);
            headStyle2.Alignment = HorizontalAlignment.Left;
            //创建样式2（方便修改）
            ICellStyle headStyle_num = book.CreateCellStyle();
            // headStyle_num is used for every decimal or double cell outside the total row; it
            // right-aligns and shows two decimal places, so 3.456 is stored unchanged but
            // displayed as 3.46.
            headStyle_num.CloneStyleFrom(headStyle);
            headStyle_num.Alignment = HorizontalAlignment.Right;
            headStyle_num.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00");

            //创建样式（表数据generalstyle）
            ICellStyle dataStyle = book.CreateCellStyle();
            // dataStyle is applied only to integer values in the first column, keeping them left
            // aligned.
            dataStyle.VerticalAlignment = VerticalAlignment.Center;
            dataStyle.Alignment = HorizontalAlignment.Left;
            //创建样式2（表数据generalstyle)
            ICellStyle dataStyleTotal = book.CreateCellStyle();
            // dataStyleTotal and dataStylenum are used only on the last DataRow; both carry a
            // 10-point font of weight 700, and dataStylenum adds the same two-decimal format for
            // the numeric cells of that row.
            IFont fontTotal = book.CreateFont();
            fontTotal.FontHeightInPoints = 10;
            fontTotal.Boldweight = 700;
            dataStyleTotal.VerticalAlignment = VerticalAlignment.Center;
            dataStyleTotal.SetFont(fontTotal);
            //创建样式3（最后一行数据number)
            ICellStyle dataStylenum = book.CreateCellStyle();
            dataStylenum.CloneStyleFrom(dataStyleTotal);
            dataStylenum.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00");

            //画表头
            IRow row = sheet.CreateRow(0);
            // Creates one header cell per DataColumn at a width of 15 characters; SetColumnWidth
            // takes units of 1/256 of a character, hence 15 * 256 = 3840.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                ICell cell = row.CreateCell(i);
                cell.SetCellValue(dt.Columns[i].ColumnName);
                cell.CellStyle = headStyle2;
                sheet.SetColumnWidth(i, 15 * 256);
            }
            // After the loop the first column is narrowed to 10 characters (2560 units),
            // overriding the 15 set above.
            sheet.SetColumnWidth(0, 10 * 256);
            //表数据
            bool isNum = false;
            string cellvalue = string.Empty;
            string datatype = string.Empty;
            // Sheet row i + 1 holds DataRow i because row 0 is the header; every data row is 20
            // points tall.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rows = sheet.CreateRow(i + 1);//表头之后逐行创建
                rows.HeightInPoints = 20;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    cellvalue = string.Empty;
                    // A cell is created for every column even when nothing ends up written into
                    // it, so the data area has no missing cells.
                    ICell cell = rows.CreateCell(j);
                    //如果是整数则单元格格式为number
                    if (dt.Rows[i][j] != null)
                    {
                        // Dispatch is on the runtime type name of the stored value, not on the
                        // DataColumn's type. A DataRow returns DBNull rather than null for an
                        // empty field, so empty fields pass the null check and reach the final
                        // else, where DBNull's empty ToString writes an empty text cell.
                        datatype = dt.Rows[i][j].GetType().Name;
                        //判断该数据是否是整数
                        if (string.Compare(datatype, "Int32", true) == 0 || string.Compare(datatype, "Int16", true) == 0 || string.Compare(datatype, "Int64", true) == 0 || string.Compare(datatype, "Int", true) == 0)
                        {
                            // Integers go through ConvertData.GetIntValue and are written as a
                            // numeric cell.
                            cell.SetCellValue(ConvertData.GetIntValue(dt.Rows[i][j]));
                            //第一列整数居左显示，其他整数是居右
                            if (j == 0)
                            {
                                cell.CellStyle = dataStyle;
                            }
                            else
                            {
                                cell.CellStyle.Alignment = HorizontalAlignment.Right;
                            }
                            isNum = false;
                        }
                        //判断该数据是否是小数
                        else if (string.Compare(datatype, "Decimal", true) == 0 || string.Compare(datatype, "Double", true) == 0)
                        {
                            // Decimal and Double values pass through ConvertData.GetDecimalValue
                            // and are then cast to double, because NPOI's SetCellValue takes a
                            // double and has no decimal overload.
                            cell.SetCellValue((double)ConvertData.GetDecimalValue(dt.Rows[i][j]));
                            cell.CellStyle = headStyle_num;
                            isNum = true;
                        }
                        else if (string.Compare(datatype, "DateTime", true) == 0)
                        {
                            //判断该数据是否时日期格式
                            cellvalue = dt.Rows[i][j].ToString().Replace('/', '-');
                            // Dates are written as text, not as Excel date serials: ToString uses
                            // the current culture and slashes become dashes, so a value printed as
                            // d/M/yyyy h:mm appears as d-M-yyyy h:mm.
                            cell.SetCellValue(cellvalue);
                            //非最后行的数据样式
                            cell.CellStyle = headStyle;
                        }
                        else
                        {
                            // Strings, booleans, DBNull and any other type are written as their
                            // ToString text.
                            cellvalue = dt.Rows[i][j].ToString();
                            cell.SetCellValue(cellvalue);
                            //非最后行的数据样式
                            cell.CellStyle = headStyle;
                        }
                        //最后的合计行
                        if (i == dt.Rows.Count - 1)
                        {
                            // In the last DataRow every cell that got a value is restyled: cells
                            // whose isNum is true get dataStylenum and the rest get
                            // dataStyleTotal. Only the integer and decimal branches set isNum, and
                            // it is declared outside both loops, so a date or text cell keeps
                            // whatever value the last numeric cell before it left. With a single
                            // DataRow, that row is both the first data row and the total row.
                            if (isNum)
                            {
                                cell.CellStyle = dataStylenum;
                            }
                            else
                            {
                                cell.CellStyle = dataStyleTotal;
                            }
                        }
                    }
                }
            }

            //创建File文本流，向指定路径中写入excel
            MemoryStream ms = new MemoryStream();
            // The whole workbook is serialised into memory first and only then written out, so the
            // target file is not created until serialisation has succeeded.
            book.Write(ms);
            byte[] ba = ms.ToArray();
            // FileMode.Create truncates an existing file of the same name, so an earlier export at
            // this path is replaced.
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                fs.Write(ba, 0, ba.Length);
                fs.Flush();
            }
            // Closing the workbook and the memory stream releases them; the file itself was
            // already closed by the using block.
            book.Close();
            //销毁对象
            ms.Close();
            ms.Dispose();
        }
        #endregion
        /// <summary>
        /// 解析Excel
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        static object GetValueTypeForXLSX(XSSFCell cell)
        {
            // Maps one xlsx cell to a CLR value: null for a missing or blank cell, otherwise a
            // bool, a double, a string or the error code for error cells. Formula cells, and any
            // type not listed, return the formula text prefixed with '=' rather than the computed
            // result, so a cell holding =A1+B1 yields the string "=A1+B1". Numeric cells formatted
            // as dates come back as plain doubles, since no date check is made here.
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
                case CellType.Formula:
                default:
                    return "=" + cell.CellFormula;
            }
        }
        /// <summary>
        /// Maps item field names to the Chinese column labels used in item spreadsheets; it has 41
        /// entries. ExprotItems projects and renames columns in this map's enumeration order, and
        /// the template import builds its DataColumns in the same order and fills them by position.
        /// The two stay compatible only while that order matches the sheet layout. The labels are
        /// also compared against sheet text by the template import's label-row test.
        /// </summary>
        private static Dictionary<string, string> ItemTmpColumns = new Dictionary<string, string>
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
        /// <summary>
        /// Exports the grid's chosen columns of dataTableToExport to an xlsx file picked by the
        /// user. Columns are chosen from the DataGridView, not from the table: each grid column
        /// contributes its DataPropertyName to the projection and its HeaderText as the sheet
        /// header. unExportColumnNames excludes a grid column when a name equals its
        /// DataPropertyName or its trimmed Name. pathStr is only the suggested file name. A null or
        /// empty table shows a message and returns before any dialog.
        /// </summary>
        public static void ExportExcel(DataTable dataTableToExport, DataGridView dataGridView, string[] unExportColumnNames, string pathStr)
        {
            DataTable resultTale = null;
            if (dataTableToExport == null || dataTableToExport.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }
            for (int i = 0; i < dataTableToExport.Columns.Count; i++)
            {
                dataTableToExport.Columns[i].ColumnName = dataTableToExport.Columns[i].ColumnName;
            }
            List<string> exportColumnNameArr = new List<string>();
            List<string> exportColumnNameArrTemp = new List<string>();
            bool exportable = true;
            // exportColumnNameArr and exportColumnNameArrTemp grow in step, so index k in both
            // refers to the same grid column; the renaming loop relies on that pairing.
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                exportable = true;
                // Every excluded name is checked, and a match on either the data property or the
                // trimmed column name clears exportable.
                foreach (string item in unExportColumnNames)
                {
                    if (dataGridView.Columns[i].DataPropertyName == item)
                    {
                        exportable = false;
                    }
                    if (dataGridView.Columns[i].Name.Trim() == item.Trim())
                    {
                        exportable = false;
                    }
                }
                // The usual path: a visible, non-excluded column is exported. The five *Show names
                // fail this test and appear in none of the later lists, so those columns are never
                // exported themselves.
                if (dataGridView.Columns[i].Visible && exportable && dataGridView.Columns[i].Name != "MinPriceShow" && dataGridView.Columns[i].Name != "WholePrice1Show" && dataGridView.Columns[i].Name != "VipPrice1Show" && dataGridView.Columns[i].Name != "RetailPriceShow"&& dataGridView.Columns[i].Name != "PurchasePriceShow")
                {
                    exportColumnNameArr.Add(dataGridView.Columns[i].DataPropertyName);
                    exportColumnNameArrTemp.Add(dataGridView.Columns[i].Name);
                }
                else if (dataGridView.Columns[i].Name == "purchasePriceDataGridViewTextBoxColumn")
                {
                    // The purchase price data column is exported only while the PurchasePriceShow
                    // column is visible, so its export follows that companion column rather than
                    // its own visibility.
                    if (dataGridView.Columns["PurchasePriceShow"].Visible && exportable)
                    {
                        exportColumnNameArr.Add(dataGridView.Columns[i].DataPropertyName);
                        exportColumnNameArrTemp.Add(dataGridView.Columns[i].Name);
                    }
                }
                else if (dataGridView.Columns[i].Name == "retailPriceDataGridViewTextBoxColumn" || dataGridView.Columns[i].Name == "vipPrice1DataGridViewTextBoxColumn"
               || dataGridView.Columns[i].Name == "WholePrice1" || dataGridView.Columns[i].Name == "brandIdDataGridViewTextBoxColumn"
                    && exportable)
                {
                    // This branch is reached only when the first test failed, typically for a
                    // hidden column, so these listed columns are exported even when hidden.
                    exportColumnNameArr.Add(dataGridView.Columns[i].DataPropertyName);
                    exportColumnNameArrTemp.Add(dataGridView.Columns[i].Name);
                }
                else if ((dataGridView.Columns[i].Name == "Color" || dataGridView.Columns[i].Name == "Size"
               || dataGridView.Columns[i].Name == "Define1" || dataGridView.Columns[i].Name == "Define2"
               || dataGridView.Columns[i].Name == "Define3" || dataGridView.Columns[i].Name == "Define4"
                    || dataGridView.Columns[i].Name == "Define5" || dataGridView.Columns[i].Name == "ValidityDays"
                     || dataGridView.Columns[i].Name == "Composition" || dataGridView.Columns[i].Name == "PlaceOrigin"
                    || dataGridView.Columns[i].Name == "Remark" || dataGridView.Columns[i].Name == "VipPrice2"
                    || dataGridView.Columns[i].Name == "VipPrice3" || dataGridView.Columns[i].Name == "VipPrice4"
                    || dataGridView.Columns[i].Name == "VipPrice5" || dataGridView.Columns[i].Name == "Grade"
                    || dataGridView.Columns[i].Name == "Fabric" || dataGridView.Columns[i].Name == "WholePrice2"
                    || dataGridView.Columns[i].Name == "WholePrice3" || dataGridView.Columns[i].Name == "WholePrice4"
                    || dataGridView.Columns[i].Name == "WholePrice5" || dataGridView.Columns[i].Name == "VendorId"
                    || dataGridView.Columns[i].Name == "MeasureFlag" || dataGridView.Columns[i].Name == "SortNo"
                    || dataGridView.Columns[i].Name == "UnQuantity" || dataGridView.Columns[i].Name == "MaxStock"
                    || dataGridView.Columns[i].Name == "MinStock" || dataGridView.Columns[i].Name == "IsPoint")
                    && exportable)
                {
                    // These item attribute columns are likewise exported when not excluded,
                    // whatever their visibility, so hidden extended fields still reach the file.
                    exportColumnNameArr.Add(dataGridView.Columns[i].DataPropertyName);
                    exportColumnNameArrTemp.Add(dataGridView.Columns[i].Name);
                }
            }
            try
            {
                // ToTable(false, names) copies only the named columns, in list order, and keeps
                // duplicate rows. If a name is not a column of the table it throws; the empty
                // catch leaves resultTale null, so the renaming loop below throws and the outer
                // catch reports and logs an export failure.
                resultTale = dataTableToExport.DefaultView.ToTable(false, exportColumnNameArr.ToArray());
            }
            catch { }
            try
            {
                for (int i = 0; i < exportColumnNameArr.Count; i++)
                {
                    // Each projected column takes the header text of its grid column, looked up by
                    // Name through the paired list, so the sheet shows the captions the user saw.
                    resultTale.Columns[exportColumnNameArr[i]].ColumnName = dataGridView.Columns[exportColumnNameArrTemp[i]].HeaderText;
                }

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "*.xlsx|";
                // The suggested name is pathStr, an underscore and the current time as
                // yyyyMMddHHmmssfff, i.e. pathStr followed by "_" and 17 digits.
                sfd.FileName = string.Format(pathStr + "_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));

                // Cancelling the dialog returns silently without writing anything.
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                string pathStr2 = sfd.FileName;
                if (string.IsNullOrEmpty(pathStr2))
                    return;
                // ".xlsx" is appended to the name the dialog returned, and the same path is used
                // to open the file afterwards.
                TableToExcelForXLSX(resultTale, pathStr2 + ".xlsx");

                if (DrasaRiaMessageBox.ShowConfirmMsg("导出成功，是否打开文件？", "提示") == DialogResult.Yes)
                {
                    try
                    {
                        // Process.Start on a file path opens it with the shell's associated
                        // program; a failure here only shows a message, because the file has
                        // already been written.
                        Process.Start(pathStr2 + ".xlsx");
                    }
                    catch
                    {
                        DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure from the projection onward, including writing the file, is shown as
                // a generic message and logged with the full exception text.
                DrasaRiaMessageBox.ShowMsg("导出数据失败", "提示");
                Log.SaveLogByError(string.Format("导出excel模块：导出失败，失败信息：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Exports item data using ItemTmpColumns instead of a grid: the table is projected onto
        /// the map's keys, each column is renamed to its Chinese label, and the result is saved
        /// through the same dialog and writer as ExportExcel. The projection and renaming run
        /// before the try block, so a table lacking any of those key columns throws to the caller
        /// before the save dialog is shown.
        /// </summary>
        public static void ExprotItems(DataTable dataTableToExport, string pathStr)
        {
            if (dataTableToExport == null || dataTableToExport.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }

            List<string> columnArr = new List<string>();
            // None of the three keys tested here occurs in ItemTmpColumns, so all 41 keys are kept
            // and columnArr lists them in the map's order.
            ItemTmpColumns.ToList().ForEach(p => { if (!p.Key.Equals("IsPoint") && !p.Key.Equals("PointValue") && !p.Key.Equals("ItemType")) { columnArr.Add(p.Key); } });//是否积分，积分固定为不积分，可用积分为空
            DataTable resultTale = dataTableToExport.DefaultView.ToTable(false, columnArr.ToArray());
            // Renames each projected column from its key to its label, e.g. RetailPrice becomes
            // 销售价; the same filter keeps this loop aligned with the projection.
            ItemTmpColumns.ToList().ForEach(p => { if (!p.Key.Equals("IsPoint") && !p.Key.Equals("PointValue") && !p.Key.Equals("ItemType")) { resultTale.Columns[p.Key].ColumnName = p.Value; } });

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.xlsx|";
            sfd.FileName = string.Format(pathStr + "_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));

            if (sfd.ShowDialog() != DialogResult.OK)
                return;
            string pathStr2 = sfd.FileName;
            if (string.IsNullOrEmpty(pathStr2))
                return;
            try
            {
                // Only the write and the open prompt are guarded; a failure shows the generic
                // message and is logged.
                TableToExcelForXLSX(resultTale, pathStr2 + ".xlsx");

                if (DrasaRiaMessageBox.ShowConfirmMsg("导出成功，是否打开文件？", "提示") == DialogResult.Yes)
                {
                    try
                    {
                        Process.Start(pathStr2 + ".xlsx");
                    }
                    catch
                    {
                        DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("导出数据失败", "提示");
                Log.SaveLogByError(string.Format("导出excel模块：导出失败，失败信息：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Writes without any dialog: keyValues maps table column names to sheet headers and fixes
        /// the column order, and the file goes into the folder given by pathStr. On success it
        /// returns true and pathStr holds the full path of the new file. A null or empty table or
        /// map shows a message and returns false. A write failure is logged and returns false, with
        /// pathStr already changed.
        /// </summary>
        public static bool ExportExcelEx(DataTable dataTableToExport, Dictionary<string, string> keyValues, string strFileName, ref string pathStr)
        {
            if (dataTableToExport == null || dataTableToExport.Rows.Count <= 0 || keyValues == null || keyValues.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return false;
            }

            // A missing LineNo column is added to the caller's table through
            // Utils.CountTableAddLineNo before projecting, so the caller's DataTable is changed
            // and keyValues may name LineNo.
            if (!dataTableToExport.Columns.Contains("LineNo"))//添加LineNo
            {
                Utils.CountTableAddLineNo(dataTableToExport, "LineNo", 1, 0);
            }

            List<string> exportColumnNameArr = new List<string>();
            foreach (KeyValuePair<string, string> item in keyValues)
            {
                exportColumnNameArr.Add(item.Key);
            }
            // As in ExportExcel, ToTable throws if a key is not a column; here that happens
            // outside the try, so the exception reaches the caller instead of producing false.
            DataTable resultTale = dataTableToExport.DefaultView.ToTable(false, exportColumnNameArr.ToArray());

            keyValues.ToList().ForEach(p => { resultTale.Columns[p.Key].ColumnName = p.Value; });

            // The file name becomes strFileName, an underscore, a 17-digit yyyyMMddHHmmssfff
            // timestamp and .xlsx; strFileName is a value parameter, so the caller's string is
            // unchanged.
            strFileName = string.Format(strFileName + "_{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmssfff"), ".xlsx");

            try
            {
                // pathStr is joined to the file name with a backslash, so it is taken as a folder
                // path; from here on the ref parameter carries the file path back to the caller.
                pathStr = pathStr + "\\" + strFileName;
                // TableToExcelForXLSX replaces any file of that name; the millisecond timestamp
                // keeps repeated exports apart.
                TableToExcelForXLSX(resultTale, pathStr);
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("导出excel模块：导出失败，失败信息：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick an Excel or text file and converts it: .txt goes to the two-column
        /// stock count reader, and .xls or .xlsx to ExcelToDataTable. It returns null when the
        /// dialog is cancelled, when the extension is anything else, or when a reader fails. The
        /// readers report their own errors, and this catch shows a generic unsupported-file message
        /// only for exceptions that escape them.
        /// </summary>
        public static DataTable ExcelImport()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx|txt文件(*.txt)|*.txt";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension is the text after the last dot, compared case-insensitively,
                    // so stock.v2.XLSX gives XLSX. For a name without a dot, LastIndexOf returns
                    // -1, so the whole name is taken as the extension and matches nothing.
                    string canshaiExt = fileDialog.SafeFileName.Substring(fileDialog.SafeFileName.LastIndexOf(".") + 1, fileDialog.SafeFileName.Length - fileDialog.SafeFileName.LastIndexOf(".") - 1);
                    if (string.Compare(canshaiExt, "txt", true) == 0)
                        return TxtToDataTable(fileDialog.FileName);
                    else if (string.Compare(canshaiExt, "xls", true) == 0 || string.Compare(canshaiExt, "xlsx", true) == 0)
                        return ExcelToDataTable(fileDialog.FileName);
                }
                catch
                {
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }
        #region 将excel中的txt的内容导入到DataTable

        /// <summary>
        /// Reads a text file of barcode and count pairs into two string columns. Row 0 of the
        /// result holds the two Chinese labels, so callers get a header row as the first data row,
        /// just as ExcelToDataTable returns a sheet's header row. The file is decoded with
        /// Encoding.Default rather than a fixed encoding.
        /// </summary>
        static private DataTable TxtToDataTable(string fileName)
        {
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            String line;
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("column1"));
            dt.Columns.Add(new DataColumn("column2"));
            DataRow dr = dt.NewRow();
            dr["column1"] = "商品条码";
            dr["column2"] = "盘点数量";
            dt.Rows.Add(dr);
            while ((line = sr.ReadLine()) != null)
            {
                // Lines for which Validation.HasChinese is true are skipped, which drops heading
                // or note lines written in Chinese.
                if (Validation.HasChinese(line))
                    continue;
                // Tabs, full-width commas and ASCII commas all become spaces, and the split drops
                // empty entries, so "6901234,,12" and "6901234\t 12" both give the two tokens
                // 6901234 and 12.
                line = line.Replace("\t", " ");
                line = line.Replace("，", " ");
                line = line.Replace(",", " ");
                string[] dataArr = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Blank or separator-only lines give no tokens and are ignored.
                if (dataArr.Length == 0)
                    continue;
                // Exactly two tokens are required; any other count shows an error, closes the
                // reader and discards everything read so far by returning null.
                if (dataArr.Length != 2)
                {
                    DrasaRiaMessageBox.ShowMsg("格式错误，内容只能有四列[商品条码]和[盘点数量],请检查!");
                    sr.Close();
                    return null;
                }
                DataRow newRow = dt.NewRow();
                newRow["column1"] = dataArr[0];
                newRow["column2"] = dataArr[1];
                dt.Rows.Add(newRow);
            }
            sr.Close();
            return dt;
        }
        #endregion

        #region 将excel中的数据导入到DataTable
        /// <summary> 
        /// Excel导入成DataTable 
        /// </summary> 
        /// <param name="filePath">excel路径</param> 
        ///<returns></returns> 
        public static DataTable ExcelToDataTable(string filePath)
        {
            // Reads the first sheet of an .xls or .xlsx file into string columns named column1,
            // column2 and so on. The header row is kept as the first data row, the column count is
            // widened across the rows, and reading stops at the first row that has no number and
            // no non-blank text. Errors show a message, are logged, and return null.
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
                // The reader is chosen by a substring search on the whole path: a path containing
                // .xlsx after position 0 uses XSSF, otherwise one containing .xls uses HSSF. A
                // path matching neither leaves workbook null, and the method returns null.
                using (fs = System.IO.File.OpenRead(filePath))
                {
                    // 2007版本 
                    if (filePath.IndexOf(".xlsx") > 0)
                        workbook = new XSSFWorkbook(fs);
                    // 2003版本 
                    else if (filePath.IndexOf(".xls") > 0)
                        workbook = new HSSFWorkbook(fs);
                    if (workbook != null)
                    {
                        sheet = workbook.GetSheetAt(0);//读取第一个sheet，当然也可以循环读取每个sheet 
                        dt = new DataTable();
                        if (sheet != null)
                        {
                            // LastRowNum is the index of the last stored row, not a count; a sheet
                            // whose only row is row 0 gives 0 and is returned as an empty table
                            // with no columns.
                            int rowCount = sheet.LastRowNum;//总行数 
                            if (rowCount > 0)
                            {
                                // Row 0 must exist here, because its LastCellNum seeds the column
                                // count.
                                int cellCount = sheet.GetRow(0).LastCellNum;//总列数 
                                // Widens cellCount to the longest row. Rows that are not
                                // stored in the sheet are skipped.
                                for (int j = 0; j < rowCount - 1; j++)
                                {
                                    if (sheet.GetRow(j + 1) != null && cellCount < sheet.GetRow(j + 1).LastCellNum)
                                        cellCount = sheet.GetRow(j + 1).LastCellNum;
                                }

                                //按总列数创建DataTable的列
                                for (int c = sheet.GetRow(0).FirstCellNum; c < cellCount; c++)
                                {
                                    // Column names are one-based: sheet column index 0 becomes
                                    // column1 and index 3 becomes column4.
                                    column = new DataColumn("column" + (c + 1));
                                    dt.Columns.Add(column);//添加列 
                                }
                                // startRow is 0, so the header row itself is read as data and
                                // becomes dt.Rows[0]; missing rows are skipped without ending the
                                // read.
                                for (int i = startRow; i <= rowCount; i++)
                                {
                                    // isnull stays true unless the row has a numeric cell or a
                                    // string cell with non-blank text; blank, boolean, formula and
                                    // error cells do not count.
                                    bool isnull = true;
                                    row = sheet.GetRow(i);
                                    if (row != null)
                                    {
                                        dataRow = dt.NewRow();
                                        for (int j = row.FirstCellNum; j < cellCount; j++)
                                        {
                                            cell = row.GetCell(j);
                                            if (cell == null)
                                            {
                                                // Missing and blank cells become empty strings;
                                                // cells of other types fall to the default branch
                                                // and stay DBNull.
                                                dataRow[j] = "";
                                            }
                                            else
                                            {
                                                //CellType(Unknown = -1,Numeric = 0,String = 1,Formula = 2,Blank = 3,Boolean = 4,Error = 5,) 
                                                switch (cell.CellType)
                                                {
                                                    case CellType.Blank:
                                                        dataRow[j] = "";
                                                        break;
                                                    case CellType.Numeric:
                                                        isnull = false;
                                                        // The style's format index decides date handling:
                                                        // the four indexes tested below are read through
                                                        // DateCellValue, and every other numeric cell as its
                                                        // double value. As the columns are string-typed,
                                                        // either value is stored in its string form.
                                                        short format = cell.CellStyle.DataFormat;
                                                        //对时间格式（2015.12.5、2015/12/5、2015-12-5等）的处理 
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
                                                            isnull = false;
                                                        }
                                                        // String cells are stored trimmed, so leading and
                                                        // trailing spaces never reach the caller.
                                                        dataRow[j] = cell.StringCellValue.Trim();
                                                        break;
                                                    default:
                                                        break;

                                                }
                                            }
                                        }
                                        // The first row without content ends the import, and dt is
                                        // returned with only the rows before it. For example, if
                                        // rows 0 to 2 have values, row 3 holds only blank cells
                                        // and row 4 has values, the result has three rows.
                                        if (isnull)
                                        {
                                            return dt;
                                        }
                                        dt.Rows.Add(dataRow);//添加到DataTable中 
                                    }
                                }
                            }

                        }
                    }
                }

                // Reached after every row has been read without meeting an empty one, or with dt
                // still null when the path matched neither extension.
                return dt;
            }
            catch (Exception ex)
            {
                // Shows a generic message and logs the path with the exception; the null return is
                // the caller's only signal of the failure.
                if (fs != null)
                {
                    fs.Close();
                }
                DrasaRiaMessageBox.ShowMsg("文件读取失败，请检查文件规则或文件是否被占用", "提示");
                Log.SaveLogByError(string.Format("读取文件转Excel：读取文件[{0}]失败，失败信息:{1}", filePath, ex));
                return null;
            }
        }
        #endregion


        /// <summary>
        /// 批量导入Excel数据库商品信息
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <returns>DataTable</returns>
        public static DataTable ExcelImport(out string message)
        {
            // Entry point for item import: it accepts only Excel files and reads them with the
            // template-checked reader. message receives the reader's message, or an
            // unsupported-file text when the extension test throws; a cancelled dialog returns
            // null with message empty.
            message = "";
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension is taken as the second dot-separated part of the name:
                    // items.xlsx gives xlsx, while items.v2.xlsx gives v2 and matches neither. A
                    // name without a dot throws here and lands in the catch below.
                    if (string.Compare(fileDialog.SafeFileName.Split('.')[1], "xls", true) == 0 || string.Compare(fileDialog.SafeFileName.Split('.')[1], "xlsx", true) == 0)
                        return ExcelToDataTable(fileDialog.FileName, out message);
                }
                catch
                {
                    message = "仅支持excel，请勿打开其他类型文件";
                }
            }
            return null;
        }
        /// <summary>
        /// 将excel转为DataTable
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="message">消息提示</param>
        /// <returns>DataTable</returns>
        public static DataTable ExcelToDataTable(string filePath, out string message)
        {
            // Reads an item template sheet into DataTable columns named after the ItemTmpColumns
            // keys and filled by position. The last stored row must exist and be no wider than the
            // 41 template columns, or null is returned with a template message. Rows are skipped
            // when missing, when their first cell starts with 说明, when they match the label test,
            // or when their first two cells are not both non-empty. Non-date numbers are rounded
            // to two decimals.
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
                    //2007
                    if (filePath.IndexOf(".xlsx") > 0)
                        workbook = new XSSFWorkbook(fs);
                    //2003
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
                                int cellCount = 0; //总列数 
                                // The item code is read from column 0 and the item name from the
                                // column after it.
                                int itemCodePos = 0;//商品条码列位置
                                // Only the last stored row is checked for width; null there means
                                // the index LastRowNum has no stored row.
                                row = sheet.GetRow(rowCount); //最后一行
                                if (row == null)
                                {
                                    message = "请检查文件模板是否符合导出规则";
                                    return null;
                                }
                                // cellCount is the template width (41), used both as the width
                                // limit and as the number of cells read from each row; cells
                                // beyond it are ignored.
                                cellCount = ItemTmpColumns.Count;
                                if (row.LastCellNum > cellCount)
                                {
                                    message = "请检查文件模板是否符合导出规则";
                                    return null;
                                }
                                //遍历导出规则中列名来创建 DataTable
                                foreach (KeyValuePair<string, string> item in ItemTmpColumns)
                                {
                                    // DataColumns take the template keys in the map's enumeration
                                    // order, so sheet column j is stored under the j-th key:
                                    // column 0 as ItemCode, column 1 as ItemName, and so on.
                                    column = new DataColumn(item.Key);
                                    dt.Columns.Add(column);//添加列 
                                }

                                // Every stored row from 0 to the last is considered; unlike the
                                // other Excel reader, a row without content is skipped rather than
                                // ending the import.
                                for (int i = 0; i <= rowCount; i++)
                                {
                                    bool isnull = true;
                                    row = sheet.GetRow(i);
                                    if (row == null)
                                        continue;
                                    //第一个单元格是'说明',则跳过去
                                    if (row.GetCell(0) != null && row.GetCell(0).ToString().StartsWith("说明"))
                                        continue;
                                    // The row is dropped when its cell at index i, the row's own
                                    // index, has text equal to one of the template labels. For row
                                    // 1 that is cell B, so a label row whose second cell is 商品名称
                                    // is skipped.
                                    string columnValue = row.GetCell(i) + "";
                                    List<KeyValuePair<string, string>> colunmEx = ItemTmpColumns.ToList().FindAll(p => p.Value.Equals(row.GetCell(i) + ""));
                                    if (columnValue != null && colunmEx != null && colunmEx.Count > 0)
                                        continue;
                                    try
                                    {
                                        // A missing cell concatenated with "" gives an empty
                                        // string, so a row without a barcode or a name is skipped;
                                        // any exception while reading these two cells also skips
                                        // the row.
                                        string itemCode = row.GetCell(itemCodePos) + "";
                                        string itemName = row.GetCell(itemCodePos + 1) + "";
                                        if (string.IsNullOrEmpty(itemCode) || string.IsNullOrEmpty(itemName))
                                            continue;
                                    }
                                    catch
                                    { continue; }

                                    dataRow = dt.NewRow();
                                    // Exactly cellCount cells are read, so a row narrower than the
                                    // template gets empty strings for the missing cells.
                                    for (int j = 0; j < cellCount; j++)
                                    {
                                        cell = row.GetCell(j);
                                        if (cell == null)
                                        {
                                            dataRow[j] = "";
                                        }
                                        else
                                        {
                                            //CellType(Unknown = -1,Numeric = 0,String = 1,Formula = 2,Blank = 3,Boolean = 4,Error = 5,) 
                                            switch (cell.CellType)
                                            {
                                                case CellType.Blank:
                                                    dataRow[j] = "";
                                                    break;
                                                case CellType.Numeric:
                                                    isnull = false;
                                                    short format = cell.CellStyle.DataFormat;
                                                    //对时间格式（2015.12.5、2015/12/5、2015-12-5等）的处理 
                                                    if (format == 14 || format == 31 || format == 57 || format == 58)
                                                    {
                                                        dataRow[j] = cell.DateCellValue;
                                                    }
                                                    else
                                                    {
                                                        //判断是否是数字
                                                        decimal decimalResult;
                                                        // Non-date numbers go through their string form to
                                                        // decimal and are rounded to two places with
                                                        // decimal.Round's default to-even rule: 12.345 gives
                                                        // 12.34 and 12.355 gives 12.36. A value printed in
                                                        // exponent form, such as 1E-05, does not parse with
                                                        // the default number style and becomes 0.
                                                        if (decimal.TryParse(cell.NumericCellValue.ToString(), out decimalResult))
                                                        {
                                                            //是数字则保留两位小数
                                                            dataRow[j] = decimal.Round(decimalResult, 2);
                                                        }
                                                        else
                                                        {
                                                            //如果不是数字则置为0
                                                            dataRow[j] = 0.00m;
                                                        }
                                                    }
                                                    break;
                                                case CellType.String:
                                                    if (!string.IsNullOrEmpty(cell.StringCellValue.Trim()))
                                                    {
                                                        isnull = false;
                                                    }
                                                    dataRow[j] = cell.StringCellValue.Trim();
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }

                                    }

                                    // A row is added only if a numeric cell or a non-blank string
                                    // cell was seen; rows whose cells are all blank, empty text,
                                    // boolean, formula or error are left out.
                                    if (!isnull)
                                    {
                                        dt.Rows.Add(dataRow);//添加到DataTable中                                        
                                    }
                                }
                            }
                        }
                    }
                }
                // Success clears message, so an empty message with a null result means the path
                // matched neither extension.
                message = "";
                return dt;
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }

                // Failures set message for the caller instead of showing a message box, and the
                // path and exception are logged.
                message = "文件读取失败，请检查文件规则或文件是否被占用";
                Log.SaveLogByError(string.Format("读取文件转Excel：读取文件[{0}]失败，失败信息:{1}", filePath, ex));
                return null;
            }
        }
        #region 导入采购订单
        /// <summary>
        /// Purchase order import: .txt goes to the four-column purchase reader and Excel files to
        /// ExcelToDataTable. The extension is the second dot-separated part of the name, as in the
        /// item import, and a name without a dot lands in the catch, which shows the
        /// unsupported-file message.
        /// </summary>
        public static DataTable ExcelPurchImport()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx|txt文件(*.txt)|*.txt";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (string.Compare(fileDialog.SafeFileName.Split('.')[1], "txt", true) == 0)
                        return TxtPurchToDataTable(fileDialog.FileName);
                    else if (string.Compare(fileDialog.SafeFileName.Split('.')[1], "xls", true) == 0 || string.Compare(fileDialog.SafeFileName.Split('.')[1], "xlsx", true) == 0)
                        return ExcelToDataTable(fileDialog.FileName);
                }
                catch
                {
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }
        /// <summary>
        /// Reads purchase lines of barcode, quantity, price and gift quantity into four string
        /// columns. Row 0 holds the four Chinese labels. Every accepted line needs at least two
        /// tokens, and missing trailing values are filled with fixed defaults.
        /// </summary>
        static private DataTable TxtPurchToDataTable(string fileName)
        {
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            String line;
            DataTable dt = new DataTable();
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
            while ((line = sr.ReadLine()) != null)
            {
                if (Validation.HasChinese(line))
                    continue;
                line = line.Replace("\t", " ");
                line = line.Replace("，", " ");
                line = line.Replace(",", " ");
                string[] dataArr = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (dataArr.Length == 0)
                    continue;
                // A single token is rejected with a message and the import returns null; two or
                // more are accepted, and tokens after the fourth are ignored.
                if (dataArr.Length <= 1)
                {
                    DrasaRiaMessageBox.ShowMsg("格式错误，内容只能有四列[商品条码],[价格],[数量]和[赠送数量],请检查!");
                    sr.Close();
                    return null;
                }
                DataRow newRow = dt.NewRow();
                newRow["column1"] = dataArr[0];
                newRow["column2"] = dataArr[1];
                // A missing price is stored as the text default and a missing gift quantity as 0,
                // so "6901234 5" becomes 6901234, 5, default, 0.
                newRow["column3"] = (dataArr != null && dataArr.Count() >= 3) ? dataArr[2] : "default";
                newRow["column4"] = (dataArr != null && dataArr.Count() >= 4) ? dataArr[3] : "0";
                dt.Rows.Add(newRow);
            }
            sr.Close();
            return dt;
        }
        #endregion


        #region 商品界面导入
        /// <summary>
        /// 商品界面导入
        /// </summary>
        /// <param name="listComluns"></param>
        /// <returns></returns>
        public static DataTable ExcelGoodImport(List<string> listComluns)
        {
            // Item screen import: .txt goes to TxtGoodToDataTable with the caller's column labels,
            // while Excel files go to ExcelToDataTable, which does not use listComluns. Extension
            // handling and the catch behave as in ExcelPurchImport.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx|txt文件(*.txt)|*.txt";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (string.Compare(fileDialog.SafeFileName.Split('.')[1], "txt", true) == 0)
                        return TxtGoodToDataTable(fileDialog.FileName, listComluns);
                    else if (string.Compare(fileDialog.SafeFileName.Split('.')[1], "xls", true) == 0 || string.Compare(fileDialog.SafeFileName.Split('.')[1], "xlsx", true) == 0)
                        return ExcelToDataTable(fileDialog.FileName);
                }
                catch(Exception ex)
                {
                    string s = ex.ToString();
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }
        /// <summary>
        /// Reads a text file into one string column per entry of listComlun, named column0, column1
        /// and so on (zero-based, unlike the Excel reader, which starts at column1). Row 0 holds
        /// the labels themselves, and each later line fills the columns by position.
        /// </summary>
        private static DataTable TxtGoodToDataTable(string fileName, List<string> listComlun)
        {
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            String line;
            int comlunCount = listComlun.Count;
            string lableMessage = string.Empty;
            DataTable dt = new DataTable();
            for (int i = 0; i < listComlun.Count; i++)
            {
                string columnName = string.Format("column{0}", i);
                dt.Columns.Add(new DataColumn(columnName));
            }

            // i1 walks the columns while row 0 is filled with the labels; lableMessage collects
            // them comma-separated, with a trailing comma, for the error text.
            int i1 = 0;
            DataRow dataRow = dt.NewRow();
            dt.Rows.Add(dataRow);

            //添加标题行
            foreach (string itemName in listComlun)
            {
                lableMessage += itemName + ",";
                string columnName = string.Format("column{0}", i1);
                dt.Rows[0][columnName] = itemName;
                i1++;
            }

            while ((line = sr.ReadLine()) != null)
            {
                if (Validation.HasChinese(line))
                    continue;
                line = line.Replace("\t", " ");
                line = line.Replace("，", " ");
                line = line.Replace(",", " ");
                string[] dataArr = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (dataArr.Length == 0)
                    continue;
                else if (dataArr.Length < 2)
                {
                    // A line with a single token is rejected with the list of expected labels, and
                    // the whole import returns null.
                    DrasaRiaMessageBox.ShowMsg(string.Format("格式错误，内容只能有{0}列[{1}]请检查!", comlunCount, lableMessage));
                    sr.Close();
                    return null;
                }
                // rowCount is read before the new row is added, so it is exactly the index of that
                // new row.
                int rowCount = dt.Rows.Count;
                DataRow dataMessageRow = dt.NewRow();
                dt.Rows.Add(dataMessageRow);
                int i2 = 0;
                foreach (string itemName in listComlun)
                {
                    string columnName = string.Format("column{0}", i2);
                    // With three labels, "A 5" gives A, 5, default; a line with more tokens than
                    // labels fills every column with default instead of its tokens.
                    if (dataArr.Count() <= listComlun.Count)
                    {
                        if ((i2 + 1) <= dataArr.Count())
                            dt.Rows[rowCount][columnName] = dataArr[i2];
                        else
                        {
                            //列数为描述文件的个数，确不够，就补全
                            dt.Rows[rowCount][columnName] = "default";
                        }
                    }
                    else
                    {
                        dt.Rows[rowCount][columnName] = "default";
                    }
                    i2++;
                }
            }
            sr.Close();
            return dt;
        }
        #endregion


        /// <summary>
        /// DataTable导出到Excel文件
        /// </summary> 
        /// <param name="dataTableToExport">DataTable数据源</param> 
        /// <param name="pathStr">默认文件名</param> 
        public static void ExportExtendExcel(DataTable dataTableToExport, DataGridView dataGridView, string pathStr, bool IsMerge)
        {
            // Works like ExportExcel, but every visible grid column is exported, and the writer is
            // TableToExcelForXLSXExtend, which with IsMerge adds a merged note row above the
            // header. The projection and renaming run before the try, so a grid column whose
            // DataPropertyName is not in the table throws to the caller.
            if (dataTableToExport == null || dataTableToExport.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }
            List<string> exportColumnNameArr = new List<string>();
            List<string> exportColumnNameArrTemp = new List<string>();
            // exportable is never changed, so every visible grid column is exported.
            bool exportable = true;
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (dataGridView.Columns[i].Visible && exportable)
                {
                    exportColumnNameArr.Add(dataGridView.Columns[i].DataPropertyName);
                    exportColumnNameArrTemp.Add(dataGridView.Columns[i].Name);
                }
            }

            DataTable resultTale = dataTableToExport.DefaultView.ToTable(false, exportColumnNameArr.ToArray());
            for (int i = 0; i < exportColumnNameArr.Count; i++)
            {
                resultTale.Columns[exportColumnNameArr[i]].ColumnName = dataGridView.Columns[exportColumnNameArrTemp[i]].HeaderText;
            }
            // The dialog, the suggested name and the open-after-export prompt match ExportExcel:
            // the chosen name gets .xlsx appended, and cancelling returns silently.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.xlsx|";
            sfd.FileName = string.Format(pathStr + "_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));

            if (sfd.ShowDialog() != DialogResult.OK)
                return;
            string pathStr2 = sfd.FileName;
            if (string.IsNullOrEmpty(pathStr2))
                return;
            try
            {
                TableToExcelForXLSXExtend(resultTale, pathStr2 + ".xlsx", IsMerge);

                if (DrasaRiaMessageBox.ShowConfirmMsg("导出成功，是否打开文件？", "提示") == DialogResult.Yes)
                {
                    try
                    {
                        Process.Start(pathStr2 + ".xlsx");
                    }
                    catch
                    {
                        DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("导出数据失败", "提示");
                Log.SaveLogByError(string.Format("导出excel模块：导出失败，失败信息：{0}", ex.ToString()));
            }
        }

        #region 将DataTable中的数据写到excel中
        /// <summary> 
        /// DataTable导出到Excel文件
        /// </summary> 
        /// <param name="dt">DataTable数据源</param> 
        /// <param name="file">excel文件路径</param> 
        public static void TableToExcelForXLSXExtend(DataTable dt, string file, bool IsMerge)
        {
            // Uses the same layout and styles as TableToExcelForXLSX, with two differences.
            // IsMerge shifts the header to sheet row 1 and the data to row 2 onward, leaving row 0
            // for a note, and the total-row font is 10 point with no weight set. no holds that
            // shift: 0 normally and 1 with IsMerge.
            int no = 0;
            if (IsMerge)
            {
                no = 1;
            }
            //创建workbook和sheet对象
            XSSFWorkbook book = new XSSFWorkbook();
            //创建sheet对象
            ISheet sheet = book.CreateSheet("sheet1");

            //创建样式（标题）
            ICellStyle headStyle = book.CreateCellStyle();
            headStyle.Alignment = HorizontalAlignment.Center;
            headStyle.VerticalAlignment = VerticalAlignment.Center;
            //创建样式2
            ICellStyle headStyle2 = book.CreateCellStyle();
            IFont font = book.CreateFont();
            font.FontHeightInPoints = 12;
            font.Boldweight = 700;
            headStyle2.CloneStyleFrom(headStyle);
            headStyle2.SetFont(font);
            headStyle2.Alignment = HorizontalAlignment.Left;
            //创建样式2（方便修改）
            ICellStyle headStyle_num = book.CreateCellStyle();
            headStyle_num.CloneStyleFrom(headStyle);
            headStyle_num.Alignment = HorizontalAlignment.Right;
            headStyle_num.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00");

            //创建样式（表数据generalstyle）
            ICellStyle dataStyle = book.CreateCellStyle();
            dataStyle.VerticalAlignment = VerticalAlignment.Center;
            dataStyle.Alignment = HorizontalAlignment.Left;
            //创建样式2（表数据generalstyle)
            ICellStyle dataStyleTotal = book.CreateCellStyle();
            IFont fontTotal = book.CreateFont();
            fontTotal.FontHeightInPoints = 10;
            dataStyleTotal.VerticalAlignment = VerticalAlignment.Center;
            dataStyleTotal.SetFont(fontTotal);
            //创建样式3（最后一行数据number)
            ICellStyle dataStylenum = book.CreateCellStyle();
            dataStylenum.CloneStyleFrom(dataStyleTotal);
            dataStylenum.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00");

            //画标题头
            if (IsMerge)
            {
                // Row 0, columns 0 to 20 (A to U), are merged into one cell holding the note; the
                // template import skips such a row because its first cell starts with 说明.
                sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, 20));
                IRow headRow = sheet.CreateRow(0);
                ICell headCell = headRow.CreateCell(0);
                // The note is one string with \r\n line breaks inside a single cell.
                string strExplainm = "说明：\r\n1.将鼠标移动到列头可查看列填写规则，请按照对应规则进行添加；"
                       + "\r\n2.必须填写的列有：“商品条码”,“新价”；"
                       + "\r\n3.模板中的列皆不允许删除；此行以及第二行为固定模板内容不允许修改或删除；";
                headCell.SetCellValue(strExplainm);
            }

            //画表头
            IRow row = sheet.CreateRow(no);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                ICell cell = row.CreateCell(i);
                cell.SetCellValue(dt.Columns[i].ColumnName);
                cell.CellStyle = headStyle2;
                sheet.SetColumnWidth(i, 15 * 256);
            }
            sheet.SetColumnWidth(0, 10 * 256);
            //表数据
            bool isNum = false;
            string cellvalue = string.Empty;
            string datatype = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // With IsMerge, DataRow i lands on sheet row i + 2, because row 0 is the note and
                // row 1 the header.
                IRow rows = sheet.CreateRow(i + 1 + no);//表头之后逐行创建
                rows.HeightInPoints = 20;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    cellvalue = string.Empty;
                    ICell cell = rows.CreateCell(j);
                    //如果是整数则单元格格式为number
                    if (dt.Rows[i][j] != null)
                    {
                        datatype = dt.Rows[i][j].GetType().Name;
                        //判断该数据是否是整数
                        if (string.Compare(datatype, "Int32", true) == 0 || string.Compare(datatype, "Int16", true) == 0 || string.Compare(datatype, "Int64", true) == 0 || string.Compare(datatype, "Int", true) == 0)
                        {
                            cell.SetCellValue(ConvertData.GetIntValue(dt.Rows[i][j]));
                            //第一列整数居左显示，其他整数是居右
                            if (j == 0)
                            {
                                cell.CellStyle = dataStyle;
                            }
                            else
                            {
                                cell.CellStyle.Alignment = HorizontalAlignment.Right;
                            }
                            isNum = false;
                        }
                        //判断该数据是否是小数
                        else if (string.Compare(datatype, "Decimal", true) == 0 || string.Compare(datatype, "Double", true) == 0)
                        {
                            cell.SetCellValue((double)ConvertData.GetDecimalValue(dt.Rows[i][j]));
                            cell.CellStyle = headStyle_num;
                            isNum = true;
                        }
                        else if (string.Compare(datatype, "DateTime", true) == 0)
                        {
                            //判断该数据是否时日期格式
                            cellvalue = dt.Rows[i][j].ToString().Replace('/', '-');
                            cell.SetCellValue(cellvalue);
                            //非最后行的数据样式
                            cell.CellStyle = headStyle;
                        }
                        else
                        {
                            cellvalue = dt.Rows[i][j].ToString();
                            cell.SetCellValue(cellvalue);
                            //非最后行的数据样式
                            cell.CellStyle = headStyle;
                        }
                        //最后的合计行
                        if (i == dt.Rows.Count - 1)
                        {
                            if (isNum)
                            {
                                cell.CellStyle = dataStylenum;
                            }
                            else
                            {
                                cell.CellStyle = dataStyleTotal;
                            }
                        }
                    }
                    // Each data column is set to 14 characters while the rows are filled,
                    // overriding the 15 and 10 set with the header; with no data rows the header
                    // widths remain.
                    sheet.SetColumnWidth(j, 14 * 256);
                }
            }
            sheet.DefaultColumnWidth = 14 * 256;
            //创建File文本流，向指定路径中写入excel
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            byte[] ba = ms.ToArray();
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                fs.Write(ba, 0, ba.Length);
                fs.Flush();
            }
            book.Close();
            //销毁对象
            ms.Close();
            ms.Dispose();
        }
        #endregion

        #region 导入盘点订单改良版
        /// <summary>
        /// Parses text the same way as TxtToDataTable: separators become spaces, lines with Chinese
        /// are skipped, and a line without exactly two tokens returns null. Only the label for the
        /// second column differs, 数量 instead of 盘点数量.
        /// </summary>
        static private DataTable TxtToDataTableExed(string fileName)
        {
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            String line;
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("column1"));
            dt.Columns.Add(new DataColumn("column2"));
            DataRow dr = dt.NewRow();
            dr["column1"] = "商品条码";
            dr["column2"] = "数量";
            dt.Rows.Add(dr);
            while ((line = sr.ReadLine()) != null)
            {
                if (Validation.HasChinese(line))
                    continue;
                line = line.Replace("\t", " ");
                line = line.Replace("，", " ");
                line = line.Replace(",", " ");
                string[] dataArr = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (dataArr.Length == 0)
                    continue;
                if (dataArr.Length != 2)
                {
                    DrasaRiaMessageBox.ShowMsg("格式错误，内容只能有四列[商品条码]和[盘点数量],请检查!");
                    sr.Close();
                    return null;
                }
                DataRow newRow = dt.NewRow();
                newRow["column1"] = dataArr[0];
                newRow["column2"] = dataArr[1];
                dt.Rows.Add(newRow);
            }
            sr.Close();
            return dt;
        }
        /// <summary>
        /// 导入盘点改良版
        /// </summary>
        /// <returns></returns>
        public static DataTable ExcelImportExed()
        {
            // Stock count import for the alternative text reader: .txt goes to TxtToDataTableExed,
            // and .xls or .xlsx to ExcelToDataTable. The extension is taken after the last dot, as
            // in ExcelImport, and any other extension returns null without a message.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx|txt文件(*.txt)|*.txt";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string canshaiExt = fileDialog.SafeFileName.Substring(fileDialog.SafeFileName.LastIndexOf(".") + 1, fileDialog.SafeFileName.Length - fileDialog.SafeFileName.LastIndexOf(".") - 1);
                    if (string.Compare(canshaiExt, "txt", true) == 0)
                        return TxtToDataTableExed(fileDialog.FileName);
                    else if (string.Compare(canshaiExt, "xls", true) == 0 || string.Compare(canshaiExt, "xlsx", true) == 0)
                        return ExcelToDataTable(fileDialog.FileName);
                }
                catch
                {
                    DrasaRiaMessageBox.ShowMsg("仅支持excel和txt文件，请勿打开其他类型文件", "提示");
                }
            }
            return null;
        }
        #endregion
    }
}

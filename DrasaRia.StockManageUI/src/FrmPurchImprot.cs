/*
 * Lets the user pick a spreadsheet or text file of purchase lines, check each row, and collect the
 * rows that pass for the calling code. GetExcelData loads the file into excelTable, and
 * VertifyColmns finds and trims the header row. VertifyImportDT then writes a note into each row's
 * 备注 column and appends passing rows to validRmList. The 重导商品 button re-checks the table after the
 * user edits the grid, and 汇总 merges repeated item codes. Save ends the dialog with OK only when
 * validRmList holds no repeated item code, so 汇总 must run first when a code repeats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.TData;

namespace DrasaRia.StockManageUI
{
    public partial class FrmPurchImprot : DrasaRia.BaseForm
    {
        /// <summary>
        /// The rows read from the file, with the header rows removed. It is the grid's DataSource,
        /// so edits in the grid change this table in place.
        /// </summary>
        public DataTable excelTable { get; private set; }
        /// <summary>
        /// One entry for each row that passed every check. VertifyImportDT only appends to it, so
        /// every re-check must clear it first through ResetValidDT.
        /// </summary>
        public List<StockCheckImportRM<DrasaRia.ItemManage.Entity.ItemMaster>> validRmList = new List<StockCheckImportRM<ItemManage.Entity.ItemMaster>>();

        public FrmPurchImprot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBtnImport_Click(object sender, EventArgs e)
        {
            // GetExcelData can return true with zero rows, because VertifyColmns deletes the
            // header row it consumed. A file holding only a header row therefore reaches the
            // empty-data message below.
            if (this.GetExcelData())
            {
                if (excelTable == null || excelTable.Rows.Count == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无验证数据，请检查文件");
                    return;
                }
                if (!VertifyImportDT(excelTable))
                {
                    tDgvImportItem.AutoGenerateColumns = true;
                    tDgvImportItem.DataSource = excelTable;
                    DrasaRiaMessageBox.ShowMsg("存在验证失败商品，可编辑后重导，点击保存则只导入成功商品");
                    return;
                }
                //验证通过进行显示
                tDgvImportItem.AutoGenerateColumns = true;
                tDgvImportItem.DataSource = excelTable;
                // This is the third column. It is the appended 备注 column only when the file kept
                // just 商品条码 and 数量.
                tDgvImportItem.Columns[2].ReadOnly = true;

            }
        }

        /// <summary>
        /// 验证导入数据
        /// </summary>
        /// <param name="ImportDT"></param>
        /// <returns></returns>
        private bool VertifyImportDT(DataTable ImportDT)
        {
            // When a required column is missing, the method returns before 备注 is added, so no row
            // gets a note.
            if (ImportDT == null || !ImportDT.Columns.Contains("商品条码") || !ImportDT.Columns.Contains("数量"))
                return false;
            if (!ImportDT.Columns.Contains("备注"))
                ImportDT.Columns.Add("备注");
            // allValid is set false only by non-numeric values, a null barcode or an unknown item.
            // A value over 100000 writes a note and still keeps that row out of validRmList,
            // because only rows with an empty note are added. Yet it leaves the result true.
            bool allValid = true;
            for (int i = 0; i < ImportDT.Rows.Count; i++)
            {
                string temp = string.Empty;
                //验证数量
                if (!Validation.IsNumberic(ImportDT.Rows[i]["数量"]))
                {
                    temp += "【数量】必须为数值型 ";
                    allValid = false;
                }
                else if (ConvertData.GetDecimalValue(ImportDT.Rows[i]["数量"]) > (decimal)100000.00)
                {
                    temp += "【数量】不能超过十万";
                }
                //验证价格
                if (ImportDT.Columns.Contains("价格") && ImportDT.Rows[i]["价格"] != null && string.Compare(ImportDT.Rows[i]["价格"].ToString(), "default", true) != 0 && !Validation.IsNumberic(ImportDT.Rows[i]["价格"]))
                {
                    temp += "【价格】必须为数值型 ";
                    allValid = false;
                }
                else if (ImportDT.Columns.Contains("价格") && ImportDT.Rows[i]["价格"] != null && string.Compare(ImportDT.Rows[i]["价格"].ToString(), "default", true) != 0 && ConvertData.GetDecimalValue(ImportDT.Rows[i]["价格"]) > (decimal)100000.00)
                {
                    temp += "【价格】不能超过十万";
                }
                //验证赠送数量
                if (ImportDT.Columns.Contains("赠送数量") && ImportDT.Rows[i]["赠送数量"] != null && !Validation.IsNumberic(ImportDT.Rows[i]["赠送数量"]))
                {
                    temp += "【赠送数量】必须为数值型 ";
                    allValid = false;
                }
                else if (ImportDT.Columns.Contains("赠送数量") && ImportDT.Rows[i]["赠送数量"] != null && ConvertData.GetDecimalValue(ImportDT.Rows[i]["赠送数量"]) > (decimal)100000.00)
                {
                    temp += "【赠送数量】不能超过十万";
                }

                // The barcode check runs last, so any earlier message already in temp stops the
                // row from being added. For example, 数量 "abc" with a known barcode gives
                // "【数量】必须为数值型 " and no list entry.
                if (ImportDT.Rows[i]["商品条码"] == null)
                {
                    temp += "【商品条码】不能为空";
                    allValid = false;
                }
                else
                {
                    //验证商品信息是否存在
                    DrasaRia.ItemManage.Entity.ItemMaster itemInfo = ItemBLL.getInstance().GetModelByKeyword(ImportDT.Rows[i]["商品条码"].ToString());
                    if (itemInfo == null)
                    {
                        temp += " 该商品条码对应的商品不存在";
                        allValid = false;
                    }
                    else
                    {
                        if (temp == string.Empty)
                        {
                            temp = "验证成功，待保存导入";
                            StockCheckImportRM<ItemManage.Entity.ItemMaster> itemmasterrm = new StockCheckImportRM<ItemManage.Entity.ItemMaster>();
                            itemmasterrm.Data = itemInfo;
                            // All three values are rounded with the configured PriceNumber
                            // precision. Without a 价格 column the item's PurchasePrice is used, and
                            // without a 赠送数量 column the gift quantity is 0.
                            itemmasterrm.number = DataParse.GetDecimal(ImportDT.Rows[i]["数量"], SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            itemmasterrm.price = ImportDT.Columns.Contains("价格") && ImportDT.Rows[i]["价格"] != null ? DataParse.GetDecimal(ImportDT.Rows[i]["价格"], SysConfig.GetInstance().G_BaseParamConfig.PriceNumber) : itemInfo.PurchasePrice;
                            itemmasterrm.giveNumber = ImportDT.Columns.Contains("赠送数量") ? DataParse.GetDecimal(ImportDT.Rows[i]["赠送数量"], SysConfig.GetInstance().G_BaseParamConfig.PriceNumber) : 0;
                            validRmList.Add(itemmasterrm);
                        }
                    }
                }
                ImportDT.Rows[i]["备注"] = temp;

            }
            return allValid;
        }

        /// <summary>
        /// 获取Excel数据
        /// </summary>
        public bool GetExcelData()
        {
            // A null result returns false and leaves the previous excelTable and validRmList
            // untouched.
            DataTable importDt = DrasaRia.Common.ExcelRenderXLSX.ExcelPurchImport();
            if (importDt == null)
                return false;
            // Once a file is read, the old table and the valid list are reset before any check. A
            // later failure therefore leaves an empty table rather than the previous one.
            excelTable = new DataTable();
            ResetValidDT();
            if (importDt.Rows.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("文件数据为空");
                return false;
            }
            string[] defaultColumns = VertifyColmns(importDt);
            if (defaultColumns == null)
            {
                DrasaRiaMessageBox.ShowMsg("文件格式有误，只能含有【商品条码】和【盘点数量】两列");
                return false;
            }
            int count = defaultColumns.Count();
            excelTable = importDt;
            return true;
        }

        /// <summary>
        /// 重置导入验证的dt
        /// </summary>
        private void ResetValidDT()
        {
            if (validRmList != null)
                validRmList.Clear();
        }

        /// <summary>
        /// 验证列，删除多余列，返回未匹配到的列名集合
        /// </summary>
        /// <param name="excelImportDT"></param>
        /// <returns></returns>
        public string[] VertifyColmns(DataTable excelImportDT)
        {
            // The wanted column names. Each one found is taken out of this list, so the returned
            // array holds the names that were not matched.
            List<string> ImportColumn = new List<string>() { "商品条码", "数量", "价格", "赠送数量" };

            if (excelImportDT != null)
            {
                int i = 0;
                bool headerFound = false;//判断是否取出列名

                // Each pass looks at the current first row and always deletes it. The scan stops
                // at the first row containing any wanted name, or after 20 rows.
                while (excelImportDT.Rows.Count > 0)
                {
                    if (i >= 20)
                    {
                        return ImportColumn.ToArray();
                    }
                    DataRow DtRow = excelImportDT.Rows[0];
                    string item;//当前单元格数据
                    List<string> removeList = new List<string>();//需要移除的列
                    for (int j = 0; j < DtRow.ItemArray.Length; j++)
                    {
                        item = DtRow[j].ToString().Trim();
                        // After a name is matched it leaves ImportColumn. A second column with the
                        // same header then falls to the else branch and is removed.
                        if (ImportColumn.Contains(item))
                        {
                            ImportColumn.Remove(item);//匹配到列则从列表移除
                            excelImportDT.Columns[j].ColumnName = item;
                            headerFound = true;
                        }
                        else
                        {
                            // Columns are removed according to the scanned row, not only the
                            // header row. A column whose cell is not a wanted name in a row before
                            // the header is also dropped. For example, header cells "商品条码 | 数量 |
                            // 单位" rename the first two columns, remove the third, and return
                            // {"价格","赠送数量"}.
                            removeList.Add(excelImportDT.Columns[j].ColumnName);
                        }
                    }
                    excelImportDT.Rows.RemoveAt(0);
                    if (removeList.Count > 0)
                    {
                        foreach (var removeItem in removeList)
                        {
                            excelImportDT.Columns.Remove(removeItem);
                        }
                    }
                    if (headerFound)
                    {
                        return ImportColumn.ToArray();
                    }
                    i++;
                }
            }

            return ImportColumn.ToArray();
        }

        /// <summary>
        /// Only validRmList is checked and handed on. Grid rows that failed checks are not part of
        /// the result.
        /// </summary>
        private void tBtnSave_Click(object sender, EventArgs e)
        {
            //校验汇总
            List<string> ifwarehouseId = new List<string>();
            foreach (StockCheckImportRM<ItemManage.Entity.ItemMaster> itemmasterrm in validRmList)
            {
                if (ifwarehouseId.Contains(itemmasterrm.Data.ItemCode))
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码不允许重复，请先进行汇总");
                    return;
                }
                else
                {
                    ifwarehouseId.Add(itemmasterrm.Data.ItemCode);
                }
            }
            // Setting DialogResult on a modal form closes it, so no Close call is needed here.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void tBtnReimport_Click(object sender, EventArgs e)
        {
            if (excelTable != null && excelTable.Rows.Count > 0)
            {
                //重置验证的dt
                ResetValidDT();
                if (VertifyImportDT(excelTable))
                {
                    DrasaRiaMessageBox.ShowMsg("所有商品重导成功");
                    return;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("存在验证失败商品，可编辑后重导，点击保存则只导入成功商品");
                }
            }
        }

        private void tBtnCount_Click(object sender, EventArgs e)
        {
            if (validRmList != null && validRmList.Count > 0)
            {
                List<string> ifwarehouseId = new List<string>();
                List<StockCheckImportRM<ItemManage.Entity.ItemMaster>> ifrestrm = new List<StockCheckImportRM<ItemManage.Entity.ItemMaster>>();
                Stack<int> restackafter = new Stack<int>();
                // ifwarehouseId and ifrestrm stay parallel, so IndexOf on one finds the merged
                // entry in the other. The first entry for a code is kept and later quantities are
                // added to it, while the price stays the first one's. For example, A qty 2 price 5
                // and A qty 3 price 6 merge into A qty 5 price 5.
                for (int item = 0; item < validRmList.Count; item++)
                {
                    if (ifwarehouseId.Count == 0)
                    {
                        ifwarehouseId.Add(validRmList[item].Data.ItemCode);
                        ifrestrm.Add(validRmList[item]);
                    }
                    else
                    {
                        if (ifwarehouseId.Contains(validRmList[item].Data.ItemCode))
                        {
                            ifrestrm[ifwarehouseId.IndexOf(validRmList[item].Data.ItemCode)].number += validRmList[item].number;
                            ifrestrm[ifwarehouseId.IndexOf(validRmList[item].Data.ItemCode)].giveNumber += validRmList[item].giveNumber;
                        }
                        else
                        {
                            ifwarehouseId.Add(validRmList[item].Data.ItemCode);
                            ifrestrm.Add(validRmList[item]);
                        }
                    }

                }

                validRmList.Clear();
                // The merged entries are the same objects as before, with their quantities
                // changed. Clearing the old list does not affect ifrestrm.
                validRmList = ifrestrm;
                //处理excelTable
                if (excelTable != null && excelTable.Rows.Count > 0)
                {
                    List<DataRow> removeRows = new List<DataRow>();
                    foreach (DataRow dr in excelTable.Rows)
                    {
                        // Rows are matched by comparing the 商品条码 cell text with ItemCode. Rows
                        // that failed checks have no entry and stay, while each merged entry is
                        // re-added as one new row at the end of the table.
                        if (ifwarehouseId.Contains(Convert.ToString((dr["商品条码"]))))
                        {
                            removeRows.Add(dr);
                        }
                    }
                    foreach (DataRow dr in removeRows)
                    {
                        excelTable.Rows.Remove(dr);
                    }
                    foreach (StockCheckImportRM<ItemManage.Entity.ItemMaster> purchaseitem in validRmList)
                    {
                        DataRow dr = excelTable.NewRow();
                        dr["商品条码"] = purchaseitem.Data.ItemCode;
                        if (excelTable.Columns.Contains("价格"))
                            dr["价格"] = purchaseitem.price;
                        dr["数量"] = purchaseitem.number;
                        if (excelTable.Columns.Contains("赠送数量"))
                            dr["赠送数量"] = purchaseitem.giveNumber;
                        dr["备注"] = "验证成功，待导入";
                        excelTable.Rows.Add(dr);

                    }

                }

            }
        }
        private void tBtnCancle_Click(object sender, EventArgs e)
        {
            // The caller sees No rather than Cancel when this button closes the form.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
        }
    }
}

/*
 * Lets the user load a goods file through ExcelRenderXLSX.ExcelGoodImport, checks each line
 * against the item service, and hands the accepted lines back to the caller in validRmList when
 * the dialog closes with OK. The constructor fixes the expected headers from the type string (JH,
 * BS, TH or DH). GetExcelData loads the file and VertifyColmns finds the header row and drops the
 * other columns. VertifyImportDT then writes a 备注 remark on every row and appends each accepted
 * line to validRmList. Reimport repeats the check on the edited grid, Count merges repeated item
 * codes, and Save refuses to close while an item code appears twice in validRmList.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.GoodTraffic
{
    public partial class FrmGoodImport : BaseForm
    {
        /// <summary>
        /// Every branch compares this to GoodType names with case ignored, so "jh" and "JH" behave
        /// alike.
        /// </summary>
        public string strType = ""; //配货类型

        //Excel列名
        public List<string> listColumn = null;
        /// <summary>
        /// Holds the same names as listColumn at construction. VertifyImportDT reads this list
        /// while VertifyColmns reads listColumn. Both stay null for a type string matching none of
        /// the four branches below.
        /// </summary>
        public List<string> oldListColumn = null;
        /// <summary>
        /// Set only for JH and passed to GetAPIItem as a vendor filter; when empty, the not-found
        /// remark leaves out the vendor wording.
        /// </summary>
        public string JHVendorId = ""; //进货 供应商Id
        /// <summary>
        /// Set only in the DH branch, where it is true unless the config value is exactly "0";
        /// VertifyImportDT uses it to pick the unit name.
        /// </summary>
        public bool isopenPurStsUnit; //是否启用采购状态单位
        /// <summary>
        /// InitializeComponent has to run first because the label texts replaced below belong to
        /// controls created there.
        /// </summary>
        public FrmGoodImport(string type, string vendorId)
        {
            InitializeComponent();
            InitForm();

            strType = type;

            //进货
            if (string.Compare(GoodType.JH.ToString(), strType, true) == 0)
            {
                JHVendorId = vendorId;
                // Header order here does not matter, since VertifyColmns matches names anywhere in
                // the header row.
                listColumn = new List<string>() { "商品条码", "数量", "进货价", "赠送数量" };
                oldListColumn = new List<string>() { "商品条码", "数量", "进货价", "赠送数量" };
            }

            //报损
            if (string.Compare(GoodType.BS.ToString(), strType, true) == 0)
            {
                // BS reads 报损价 as the line price; VertifyImportDT falls back to the item's
                // RetailPrice when it is absent.
                listColumn = new List<string>() { "商品条码", "数量", "报损价" };
                oldListColumn = new List<string>() { "商品条码", "数量", "报损价" };
                label2.Text = "2.文件内容必须含有“商品条码”和“数量”二列信息，可以其他信息.";
                label3.Text = "3.txt格式的文件中“商品条码”和“数量”间用空格或逗号隔开，两条记录间换行隔开.";
            }
            //退货
            if (string.Compare(GoodType.TH.ToString(), strType, true) == 0)
            {
                // TH and DH expect only barcode and quantity, so no price is taken from the file
                // for them.
                listColumn = new List<string>() { "商品条码", "数量" };
                oldListColumn = new List<string>() { "商品条码", "数量" };
                label2.Text = "2.文件内容必须含有“商品条码”和“数量”二列信息，不能含有其他信息.";
                label3.Text = "3.txt格式的文件中“商品条码”和“数量”间用空格或逗号隔开，两条记录间换行隔开.";
            }
            //调货
            if (string.Compare(GoodType.DH.ToString(), strType, true) == 0)
            {
                // The config is read only for DH, the only type whose lookup builds the unit name
                // itself.
                isopenPurStsUnit = SysConfig.GetInstance().openPurStsUnit == "0" ? false : true;
                listColumn = new List<string>() { "商品条码", "数量" };
                oldListColumn = new List<string>() { "商品条码", "数量" };
                label2.Text = "2.文件内容必须含有“商品条码”和“数量”二列信息，不能含有其他信息.";
                label3.Text = "3.txt格式的文件中“商品条码”和“数量”间用空格或逗号隔开，两条记录间换行隔开.";
            }
        }

        void InitForm()
        {
            string skinColor1 = Utils.GetFilePath("icon/SalesPic/handover_button1.png");

            string btnClose = Utils.GetFilePath("icon/SalesPic/main_close.png");
            // The close image is loaded only when GetFilePath returns a non-empty path; otherwise
            // the picture box has no image but still closes the form on click.
            if (!string.IsNullOrEmpty(btnClose))
            {
                pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox1.BackgroundImage = Image.FromFile(btnClose);
            }

            pnlTitle.BackColor = GetColor();
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        private void tBtnImport_Click(object sender, EventArgs e)
        {
            // By the time this returns true, GetExcelData has cleared validRmList and replaced
            // excelTable with the header-matched table.
            if (GetExcelData())
            {
                // The message is shown but the flow still goes on to verification and binding.
                if (excelTable == null || excelTable.Rows.Count == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无验证数据，请检查文件", "提示");
                }
                //判断数据有效性
                bool falg = false;
                // VertifyImportDT runs through the delegate handed to FrmWaiting while the wait
                // dialog is shown modally; falg is captured by the delegate and read only after
                // ShowDialog returns.
                FrmWaiting frmWaiting = new FrmWaiting(delegate
                {
                    falg = VertifyImportDT(excelTable, oldListColumn, strType, JHVendorId);
                }, 6000, "正在导入数据信息，请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // A non-empty Message from the wait dialog is shown to the user before the result
                // is applied.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                }
                // Failed rows stay in the grid with their remark, while rows that passed are
                // already in validRmList, so Save can still go ahead with them.
                if (!falg)
                {
                    tDgvImportItem.AutoGenerateColumns = true;
                    tDgvImportItem.DataSource = excelTable;
                    DrasaRiaMessageBox.ShowMsg("存在验证失败商品，可编辑后重导，点击保存则只导入成功商品", "提示");
                }
                else
                {
                    tDgvImportItem.AutoGenerateColumns = true;
                    tDgvImportItem.DataSource = excelTable;
                    // The index is positional: it is whichever column sits third in excelTable
                    // after VertifyColmns has renamed and dropped columns and 备注 has been appended
                    // last.
                    tDgvImportItem.Columns[2].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// 获取EXCEL表数据
        /// </summary>
        /// <returns></returns>
        public bool GetExcelData()
        {
            // A null table ends the import with no message from this method.
            DataTable dataTable = ExcelRenderXLSX.ExcelGoodImport(listColumn);
            if (dataTable == null)
            {
                return false;
            }
            // excelTable and validRmList are reset before the content checks, so a rejected file
            // leaves no table and no accepted lines. The grid is not rebound here and keeps its
            // previous DataSource.
            excelTable = new DataTable();
            ResetValidDT();
            if (dataTable.Rows.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("文件数据为空", "提示");
                return false;
            }
            //验证表格中列名是否符合要求
            string[] notFindColumn = VertifyColmns(dataTable, listColumn);
            // A file without a 商品条码 or 数量 header ends the import with the format message.
            if (notFindColumn == null || notFindColumn.Contains("商品条码") || notFindColumn.Contains("数量"))
            {
                // The count in the message comes from listColumn.Count, so it changes with the
                // type.
                DrasaRiaMessageBox.ShowMsg(string.Format("文件格式有误，只能含有【商品条码】,【进货价】,【进货数量】和【赠送数量】{0}列", listColumn.Count), "提示");
                return false;
            }

            // dataTable was changed in place by VertifyColmns, so its header rows are gone and its
            // columns carry the expected names.
            excelTable = dataTable;

            return true;

        }
        //判断数据的有效性并修正
        private bool VertifyImportDT(DataTable ImportDT, List<string> listComluns, string goodType, string VendorId)
        {
            // Each pass tests the same two required columns, so the method returns false before
            // any 备注 column is added when either is missing.
            foreach (string columnName in listComluns)
            {
                if (ImportDT == null || !ImportDT.Columns.Contains("商品条码") || !ImportDT.Columns.Contains("数量"))
                {
                    return false;
                }
            }
            // On a rerun the 备注 column already exists and each row's remark is overwritten.
            if (!ImportDT.Columns.Contains("备注"))
            {
                ImportDT.Columns.Add("备注");
            }
            bool allValid = true;

            // Every row gets a remark, either the success text or the collected error texts.
            for (int i = 0; i < ImportDT.Rows.Count; i++)
            {
                string Remark = string.Empty;
                //判断除商品条码之外的其他列内容是否合法 数值型
                foreach (string columnName in listComluns)
                {
                    //鉴定价格和数量时的是否为数值型
                    if (columnName.Contains("价") || columnName.Contains("价格") || columnName.Contains("数量"))
                    {
                        // A cell holding "default" in any case skips the numeric checks. Otherwise
                        // a value such as "abc" gets the numeric remark, 10000 passes, and 10001
                        // gets the 一万 remark.
                        if (ImportDT.Columns.Contains(columnName) && string.Compare(ImportDT.Rows[i][columnName].ToString(), "default", true) != 0 && !Validation.IsNumberic(ImportDT.Rows[i][columnName]))
                        {
                            Remark += string.Format("【{0}】必须为数值型 ", columnName);
                            allValid = false;
                        }
                        else if (ImportDT.Columns.Contains(columnName) && string.Compare(ImportDT.Rows[i][columnName].ToString(), "default", true) != 0 && ConvertData.GetDecimalValue(ImportDT.Rows[i][columnName]) > 10000)
                        {
                            Remark += string.Format("【{0}】不能超过一万 ", columnName);
                            allValid = false;
                        }
                    }
                    //判断商品条码不为空
                    if (columnName.Contains("条码") && ImportDT.Columns.Contains(columnName) && ImportDT.Rows[i][columnName] == null)
                    {
                        // This adds a remark only when the row value is null.
                        Remark += string.Format("【{0}】不能为空", columnName);
                        allValid = false;
                    }
                }
                //商品是否存在
                //如果是调货单要验证是否在配货门店
                if (string.Compare(goodType, "DH", true) == 0)
                {
                    // For DH the lookup uses StoreId and only the first returned record is used.
                    DrasaRia.API.ReturnGoodsItemsMaster item = GoodsTrafficBLL.goodpostItem(1, 1, ImportDT.Rows[i]["商品条码"].ToString(), string.Empty, "1", StoreId).Data;
                    if (item != null && item.records != null && item.records.Count > 0)
                    {
                        // A row that is found but already carries format remarks keeps those
                        // remarks and is not added to validRmList.
                        if (Remark == string.Empty)
                        {
                        Remark = "验证成功，待保存导入";
                        DrasaRia.API.goodsItem goodItem = item.records[0];
                        DrasaRia.ItemManage.Entity.ItemMaster itemMaster = new DrasaRia.ItemManage.Entity.ItemMaster();
                        itemMaster.Id = goodItem.id;
                        itemMaster.ItemName = goodItem.itemName;
                        itemMaster.ItemCode = goodItem.itemCode;
                        itemMaster.Qty = DataParse.GetDecimal(goodItem.imageQty, 3);
                        itemMaster.UnitName = goodItem.unitName;
                        itemMaster.PurchasePrice = DataParse.GetDecimal(goodItem.purchasePrice);
                        itemMaster.SelfNum = goodItem.selfNum;
                        itemMaster.UpdatePriceBtn = goodItem.outStockQtys;
                        // orgitemSource takes minPurchNum, or "1" when it is null.
                        itemMaster.orgitemSource = goodItem.minPurchNum != null ? goodItem.minPurchNum : "1";
                        itemMaster.Specification = goodItem.specification;
                        itemMaster.purStsUnitName = goodItem.purStsUnitName;
                        itemMaster.isMultipleOrder = goodItem.isMultipleOrder;
                        // When purchase-status units are on and the item has such a unit, it
                        // replaces the base unit name set a few lines above.
                        if (isopenPurStsUnit && goodItem.purStsUnitName != null && goodItem.purStsUnitName != "")
                        {
                            itemMaster.UnitName = goodItem.purStsUnitName;
                        }
                        else
                        {
                            itemMaster.UnitName = goodItem.unitName;
                        }
                        // The rate comes from the assist unit whose name matches the chosen unit;
                        // no list, no match or an empty rate gives "1".
                        DrasaRia.API.AssistUnitListItem assistUnitListItem = goodItem.assistUnitList != null && goodItem.assistUnitList.Count > 0 ?
                            goodItem.assistUnitList.Find(p => p.unitName == itemMaster.UnitName) : null;
                        itemMaster.assistUnitRate = assistUnitListItem != null && !string.IsNullOrEmpty(assistUnitListItem.assistUnitRate) ? assistUnitListItem.assistUnitRate : "1";
                        // copies holds the file quantity as decimal text, while sCIRM.number below
                        // holds the same value as a decimal.
                        itemMaster.copies = ConvertData.GetDecimalValue(ImportDT.Rows[i]["数量"]).ToString();
                        StockCheckImportRM<ItemMaster> sCIRM = new StockCheckImportRM<ItemMaster>();
                        sCIRM.Data = itemMaster;
                        sCIRM.number = ConvertData.GetDecimalValue(ImportDT.Rows[i]["数量"]);
                        validRmList.Add(sCIRM);
                        }
                    }
                    else
                    {
                        Remark += " 该商品条码对应的商品不存在或不在配货门店";
                        allValid = false;
                    }
                    ImportDT.Rows[i]["备注"] = Remark;
                }
                else
                {
                    // For the other types the lookup is filtered by VendorId, which is empty
                    // except for JH, and only the first result is taken.
                    ResultModel<List<ItemMaster>> itemRm = ItemBLL.getInstance().GetAPIItem(ImportDT.Rows[i]["商品条码"].ToString(), "S", "No", 10, 1, VendorId);
                    ItemMaster item = itemRm != null && itemRm.Data.Count > 0 ? itemRm.Data[0] : null;
                    if (item == null)
                    {
                        // A missing item adds to any format remarks already collected for the row.
                        Remark += string.IsNullOrEmpty(VendorId) || VendorId == "" ? " 该商品条码对应的商品不存在" : " 该商品条码对应的商品不存在或该条码不属于该供应商";
                        allValid = false;
                    }
                    else
                    {
                        if (Remark == string.Empty)
                        {
                            Remark = "验证成功，待保存导入";//OK！
                            StockCheckImportRM<ItemMaster> sCIRM = new StockCheckImportRM<ItemMaster>();
                            sCIRM.Data = item;
                            sCIRM.number = ConvertData.GetDecimalValue(ImportDT.Rows[i]["数量"]);

                            //进货表进货价和赠送数量信息
                            if (string.Compare(GoodType.JH.ToString(), strType, true) == 0)
                            {
                                // The branch tests the strType field, not the goodType parameter.
                                // A missing column, a null cell or "default" falls back to the
                                // item's PurchasePrice, and 赠送数量 falls back to 0 in the same way.
                                sCIRM.price = ImportDT.Columns.Contains("进货价") && ImportDT.Rows[i]["进货价"] != null && string.Compare(ImportDT.Rows[i]["进货价"].ToString(), "default", true) != 0 ? ConvertData.GetDecimalValue(ImportDT.Rows[i]["进货价"]) : sCIRM.Data.PurchasePrice;
                                sCIRM.giveNumber = ImportDT.Columns.Contains("赠送数量") && ImportDT.Rows[i]["赠送数量"] != null && string.Compare(ImportDT.Rows[i]["赠送数量"].ToString(), "default", true) != 0 ? ConvertData.GetDecimalValue(ImportDT.Rows[i]["赠送数量"]) : 0;
                            }
                            //报损单
                            else if (string.Compare(GoodType.BS.ToString(), strType, true) == 0)
                            {
                                // With the same fallback rule, a missing 报损价 uses the item's
                                // RetailPrice; TH lines get no price.
                                sCIRM.price = ImportDT.Columns.Contains("报损价") && ImportDT.Rows[i]["报损价"] != null && string.Compare(ImportDT.Rows[i]["报损价"].ToString(), "default", true) != 0 ? ConvertData.GetDecimalValue(ImportDT.Rows[i]["报损价"]) : sCIRM.Data.RetailPrice;
                            }

                            // Accepted lines are appended, so callers have to clear validRmList
                            // before rerunning this method or lines would be counted twice.
                            validRmList.Add(sCIRM);
                        }
                    }
                    ImportDT.Rows[i]["备注"] = Remark;
                }
            }
            // This is true only when no row added a remark or missed its lookup.
            return allValid;
        }
        /// <summary>
        /// 重置有效数据
        /// </summary>
        private void ResetValidDT()
        {
            // This clears the existing list rather than replacing it, so the caller's reference
            // stays valid.
            if (validRmList != null)
            {
                validRmList.Clear();
            }
        }
        //验证表格列名
        public string[] VertifyColmns(DataTable excelImportDT, List<string> listComlun)
        {
            // This copies the form's listColumn, not the parameter. Each header found is removed
            // from the copy, so the names left over are the ones missing from the file.
            List<string> listColumnCopy = new List<string>(listColumn.ToArray());
            if (excelImportDT != null)
            {
                int rowCount = 0; //行数
                                  //从第一行开始验证，验证不通过则删除改行
                bool falg = false;

                while (excelImportDT.Rows.Count > 0)
                {
                    // At most 20 leading rows are scanned for a header row, and each scanned row
                    // is removed whether it matched or not.
                    if (rowCount >= 20)
                    {
                        break;
                    }

                    // Row 0 is always read because the row scanned before it has already been
                    // removed.
                    DataRow dataRow = excelImportDT.Rows[0];
                    string itemString;
                    List<string> list = new List<string>();

                    for (int j = 0; j < dataRow.ItemArray.Length; j++)
                    {
                        itemString = dataRow[j].ToString().Trim();
                        // A header repeated in the same row is no longer in the copy at its second
                        // appearance, so that column is treated as unused and deleted.
                        if (listColumnCopy.Contains(itemString))
                        {
                            listColumnCopy.Remove(itemString);
                            // The column is renamed to the header text so later code can index
                            // cells by the expected names.
                            excelImportDT.Columns[j].ColumnName = itemString;
                            falg = true;
                        }
                        else
                        {
                            list.Add(excelImportDT.Columns[j].ColumnName);
                        }
                    }
                    excelImportDT.Rows.RemoveAt(0);
                    //删除没用的列
                    if (falg && list.Count > 0)
                    {
                        // Unmatched columns are deleted only from the row that held a header, so
                        // any column whose header cell did not match is dropped.
                        foreach (string deleColumn in list)
                        {
                            excelImportDT.Columns.Remove(deleColumn);
                        }
                    }

                    if (falg)
                    {
                        // The method returns at the first row holding any expected header. For
                        // example, with the header on the third row, the first two rows are
                        // dropped without a match and the third is matched, renamed and removed.
                        return listColumnCopy.ToArray();
                    }

                    rowCount++;
                }
            }
            // When no header turns up within 20 rows or the table runs out, the full list comes
            // back and GetExcelData reports a format error; the scanned rows have already been
            // removed.
            return listColumnCopy.ToArray();
        }
        /// <summary>
        /// 可编辑后点击重导后，对Excel表中（包含自己添加的数据）除备注列的数据匹配，导出所有导入的商品
        /// </summary>
        private void tBtnReimport_Click(object sender, EventArgs e)
        {
            if (excelTable != null && excelTable.Rows.Count > 0)
            {
                // validRmList has to be cleared first because VertifyImportDT only appends to it.
                ResetValidDT();
                // The grid is bound to this same excelTable, so the rewritten remarks show without
                // rebinding.
                if (VertifyImportDT(excelTable, oldListColumn, strType, JHVendorId))
                {
                    DrasaRiaMessageBox.ShowMsg("所有商品重导成功", "提示");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("存在验证失败商品，可编辑后重导，点击保存则只导入成功商品", "提示");
                }
            }
        }
        /// <summary>
        /// 汇总（包含表格和already聚合）相同的的商品
        /// </summary>
        private void tBtnCount_Click(object sender, EventArgs e)
        {
            if (validRmList != null && validRmList.Count > 0)
            {
                List<string> saveCode = new List<string>();
                List<StockCheckImportRM<ItemMaster>> stockList = new List<StockCheckImportRM<ItemMaster>>();
                // Lines merge by ItemCode, and the first line of each code keeps the totals. For
                // example, A×2, B×1, A×3 becomes A×5 and B×1.
                for (int q = 0; q < validRmList.Count; q++)
                {
                    if (saveCode.Count == 0)
                    {
                        saveCode.Add(validRmList[q].Data.ItemCode);
                        stockList.Add(validRmList[q]);
                        continue;
                    }
                    else
                    {
                        if (saveCode.Contains(validRmList[q].Data.ItemCode))
                        {
                            // Only number and giveNumber are added, so the price and other fields
                            // of the first line for that code are kept.
                            stockList[saveCode.IndexOf(validRmList[q].Data.ItemCode)].number += validRmList[q].number;
                            stockList[saveCode.IndexOf(validRmList[q].Data.ItemCode)].giveNumber += validRmList[q].giveNumber;
                        }
                        else
                        {
                            saveCode.Add(validRmList[q].Data.ItemCode);
                            stockList.Add(validRmList[q]);
                        }
                        continue;
                    }
                }
                // stockList holds the same objects, so clearing the old list before swapping
                // leaves the merged entries intact.
                validRmList.Clear();
                validRmList = stockList;


                if (excelTable != null && excelTable.Rows.Count > 0)
                {
                    List<DataRow> listRow = new List<DataRow>();
                    foreach (DataRow dataRow in excelTable.Rows)
                    {
                        // Rows are matched by comparing the barcode cell text with ItemCode.
                        // Failed rows whose barcode matches no accepted code stay in the table
                        // with their error remarks.
                        if (saveCode.Contains(Convert.ToString(dataRow["商品条码"])))
                        {
                            listRow.Add(dataRow);
                        }
                    }
                    // Rows are collected first and removed afterwards because a DataRowCollection
                    // cannot be changed while a foreach is walking it.
                    foreach (DataRow row in listRow)
                    {
                        excelTable.Rows.Remove(row);
                    }

                    foreach (StockCheckImportRM<ItemMaster> im in stockList)
                    {
                        // One row per merged item is appended at the end of the table, so the grid
                        // order changes after a merge.
                        DataRow dr = excelTable.NewRow();
                        dr["商品条码"] = im.Data.ItemCode;
                        dr["数量"] = im.number;
                        // Price and gift columns are written only when the table has them,
                        // matching the type's expected headers.
                        if (string.Compare(GoodType.BS.ToString(), strType, true) == 0)
                        {
                            if (dr.Table.Columns.Contains("报损价"))
                            {
                                dr["报损价"] = im.price;
                            }
                        }
                        //进货表进货价和赠送数量信息
                        if (string.Compare(GoodType.JH.ToString(), strType, true) == 0)
                        {
                            if (dr.Table.Columns.Contains("进货价"))
                            {
                                dr["进货价"] = im.price;
                            }

                            if (dr.Table.Columns.Contains("赠送数量"))
                            {
                                dr["赠送数量"] = im.giveNumber;
                            }
                        }
                        // This text differs from VertifyImportDT's success remark, so merged rows
                        // can be told apart in the grid.
                        dr["备注"] = "验证成功，待导入";
                        excelTable.Rows.Add(dr);
                    }

                }
            }
        }
        /// <summary>
        /// 确认提交按钮
        /// </summary>
        private void tBtnSave_Click(object sender, EventArgs e)
        {
            // A repeated ItemCode blocks saving until Count has merged the lines; an empty
            // validRmList passes straight to OK.
            List<string> lisgood = new List<string>();
            foreach (StockCheckImportRM<ItemMaster> im in validRmList)
            {
                if (lisgood.Contains(im.Data.ItemCode))
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码不允许重复，请先进行汇总", "提示");
                    return;
                }
                else
                {
                    lisgood.Add(im.Data.ItemCode);
                    continue;
                }
            }
            // Setting DialogResult on a modal form closes it, and the caller then reads
            // validRmList.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only this form replaces the table, through GetExcelData, while callers can read it.
        /// </summary>
        public DataTable excelTable
        {
            get; private set;
        }
        /// <summary>
        /// This list is public because the caller reads it after the dialog returns OK; it is
        /// replaced by a new list object after Count.
        /// </summary>
        public List<StockCheckImportRM<ItemMaster>> validRmList = new List<StockCheckImportRM<ItemMaster>>();

        private void tBtnCancle_Click(object sender, EventArgs e)
        {
            // The No result lets the caller tell an explicit cancel apart from closing through the
            // title icon.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult gives the caller
            // DialogResult.Cancel.
            this.Close();
        }
    }
}

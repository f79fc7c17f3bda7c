/*
 * Loads stock-take counts from a spreadsheet or text file read through ExcelRenderXLSX, checks
 * every row and keeps the rows that pass as item-and-quantity results. Import runs GetExcelData,
 * which finds the header row and trims the table through VertifyColmns, then VertifyImportDT,
 * which writes a remark on each row and fills validRmList; the table is then bound to the grid.
 * excelTable and validRmList are the shared state: Reimport reruns validation on the grid-edited
 * table, Count merges repeated items in both, and Save sets an OK result only when no item code
 * repeats.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.StockManageUI
{
    public partial class FrmSTKTakeImport : BaseForm
    {
        /// <summary>
        /// Filled only by VertifyImportDT, one entry per row that passed every check; entries are
        /// appended, so each validation run must follow ResetValidDT. tBtnCount_Click replaces it
        /// with a merged list.
        /// </summary>
        public List<StockCheckImportRM<ItemMaster>> validRmList = new List<StockCheckImportRM<ItemMaster>>();
        /// <summary>
        /// The imported table after header detection; the grid binds to it, so cell edits made in
        /// the grid land here and are seen by the next reimport.
        /// </summary>
        public DataTable excelTable { get; private set; }

        public FrmSTKTakeImport()
        {
            InitializeComponent();
        }

        private void tBtnImport_Click(object sender, EventArgs e)
        {
            if (GetExcelData())
            {
                bool unSelfNum = this.chkSelfNum.Checked;
                if (excelTable == null || excelTable.Rows.Count == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无验证数据，请检查文件", "提示");
                    return;

                }
                // A failed validation leaves every column editable so rows can be corrected and
                // reimported; on success the remark column, index 2 after the two header columns,
                // becomes read-only.
                if (!VertifyImportDT(excelTable, unSelfNum))
                {
                    this.tDgvImportItem.AutoGenerateColumns = true;
                    this.tDgvImportItem.DataSource = excelTable;
                    this.tDgvImportItem.Columns[0].Width = 140;
                    this.tDgvImportItem.Columns[1].Width = 140;
                    this.tDgvImportItem.Columns[2].Width = 180;
                    DrasaRiaMessageBox.ShowMsg("存在验证失败商品，可编辑后重导，点击保存则只导入成功商品", "提示");

                }
                else
                {
                    this.tDgvImportItem.AutoGenerateColumns = true;
                    this.tDgvImportItem.DataSource = excelTable;
                    this.tDgvImportItem.Columns[2].ReadOnly = true;
                    this.tDgvImportItem.Columns[0].Width = 140;
                    this.tDgvImportItem.Columns[1].Width = 140;
                    this.tDgvImportItem.Columns[2].Width = 180;
                }
            }
        }
        /// <summary>
        /// 导入excel数据到datatable
        /// </summary>
        /// <returns></returns>
        public bool GetExcelData()
        {
            //打开excel文档
            DataTable tempTable = ExcelRenderXLSX.ExcelImport();
            // A null table from the file reader ends the import without a message.
            if (tempTable == null)
            {
                return false;
            }
            else
            {
                // The previous table and results are dropped before any check, so a file that
                // fails the checks leaves no earlier results behind.
                this.excelTable = new DataTable();
                ResetValidDT();
                if (tempTable.Rows.Count == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("文件数据为空", "提示");
                    return false;
                }
                // An empty array means both headers were found; otherwise it holds the missing
                // names.
                string[] Vertify = this.VertifyColmns(tempTable);
                if (Vertify == null)
                {
                    DrasaRiaMessageBox.ShowMsg("文件格式有误，只能含有【商品条码】和【盘点数量】两列", "提示");
                    return false;
                }
                if (Vertify.Count() > 0)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("文件中缺少【{0}】列，请修改后重试", string.Join(",", Vertify)), "提示");
                    return false;
                }
                this.excelTable = tempTable;
                return true;
            }
        }


        /// <summary>
        /// 导入数据验证
        /// </summary>
        /// <param name="ImportDT"></param>
        /// <returns></returns>
        private bool VertifyImportDT(DataTable ImportDT,bool unSelfNum)
        {
            if (ImportDT == null
                || !ImportDT.Columns.Contains("商品条码")
                || !ImportDT.Columns.Contains("盘点数量")
                )
            {
                return false;
            }
            // The remark column is added once; on reimport it already exists and each row's text
            // is overwritten.
            if (!ImportDT.Columns.Contains("备注"))
            {
                ImportDT.Columns.Add("备注");
            }
            bool AllVertify = true;
            for (int i = 0; i < ImportDT.Rows.Count; i++)
            {
                string msg = string.Empty;
                // The quantity must be numeric and at most 100000: 100000 passes, 100000.5 fails.
                // The range check runs only when the value is numeric.
                if (!Validation.IsNumberic(ImportDT.Rows[i]["盘点数量"]))
                {
                    msg += "【盘点数量】必须为数值型 ";
                    AllVertify = false;
                }
                else if (ConvertData.GetDecimalValue(ImportDT.Rows[i]["盘点数量"]) > 100000m)
                {
                    msg += "【盘点数量】不能超过十万";
                    AllVertify = false;
                }
                if (ImportDT.Rows[i]["商品条码"] == null)
                {
                    msg += "【商品条码】不能为空";
                    AllVertify = false;
                }
                else
                {
                    // The lookup takes the checkbox state as unSelfNum, so the same file can match
                    // differently depending on that box.
                    var Model = ItemBLL.getInstance().GetModelTakeByKeyword(ImportDT.Rows[i]["商品条码"].ToString(), unSelfNum);
                    if (Model == null)
                    {
                        msg += " 该商品条码对应的商品不存在(或该商品不是普通商品)";
                        AllVertify = false;
                    }
                    else
                    {
                        // A row is kept only if the quantity checks left no message, so an item
                        // that is found but has a bad quantity is reported and not added.
                        if (msg == string.Empty)
                        {
                            msg = "验证成功，待保存导入";
                            StockCheckImportRM<ItemMaster> rm = new StockCheckImportRM<ItemMaster>();
                            rm.Data = Model;
                            rm.number =ConvertData.GetDecimalValue(ImportDT.Rows[i]["盘点数量"]);
                            validRmList.Add(rm);

                        }
                    }
                }
                ImportDT.Rows[i]["备注"] = msg;
            }
            return AllVertify;
        }

        /// <summary>
        /// 清空验证成功的传结果集
        /// </summary>
        private void ResetValidDT()
        {
            if (validRmList != null)
            {
                validRmList.Clear();
            }
        }

        /// <summary>
        /// 前20行中查找列头"商品条码","盘点数量"，返回缺少的列名
        /// </summary>
        /// <param name="excelImportDT"></param>
        public string[] VertifyColmns(DataTable excelImportDT)
        {
            // Names still missing; each is removed when found in a candidate header row, so the
            // returned array lists exactly what is absent.
            List<string> ColmnName = new List<string>() { "商品条码", "盘点数量" };
            if (excelImportDT != null)
            {
                int i = 0;
                bool hasRetCol = false;
                // Rows are consumed from the top: every inspected row is deleted, up to 20, and
                // the first row holding at least one header name becomes the header. Example: a
                // title row, then a row with 商品条码, 盘点数量, notes: the title row is dropped, the
                // second row renames columns 0 and 1, the notes column is removed, and an empty
                // array returns.
                while (excelImportDT.Rows.Count > 0)
                {
                    if (i >= 20)
                    {
                        return ColmnName.ToArray();
                    }
                    DataRow dr = excelImportDT.Rows[0];
                    List<string> RemoveColName = new List<string>();
                    for (int index = 0; index < dr.ItemArray.Length; index++)
                    {
                        string Item = dr[index].ToString().Trim();
                        if (ColmnName.Contains(Item))
                        {
                            ColmnName.Remove(Item);
                            excelImportDT.Columns[index].ColumnName = Item;
                            hasRetCol = true;
                        }
                        else
                        {
                            // Any column whose cell in this row is not one of the two header names
                            // is queued for removal. Removal happens only on the header row itself.
                            RemoveColName.Add(excelImportDT.Columns[index].ColumnName);
                        }
                    }
                    excelImportDT.Rows.RemoveAt(0);
                    if (hasRetCol && RemoveColName.Count > 0)
                    {
                        foreach (string strCol in RemoveColName)
                        {
                            excelImportDT.Columns.Remove(strCol);
                        }
                    } 
                    // A header row holding only one of the names still ends the search, returning
                    // the other name as missing.
                    if (hasRetCol)
                    {
                        return ColmnName.ToArray();
                    }
                    i++;
                }
            }
            // Reached when the input is null or runs out of rows before a header appears; both
            // names come back missing.
            return ColmnName.ToArray();
        }


        private void tBtnReimport_Click(object sender, EventArgs e)
        {
            if (excelTable != null && excelTable.Rows.Count > 0)
            {
                bool unSelfNum = this.chkSelfNum.Checked;
                ResetValidDT();
                // Values come from the bound table, grid edits included; the results are rebuilt
                // from scratch because ResetValidDT ran first.
                if (VertifyImportDT(excelTable, unSelfNum))
                {
                    DrasaRiaMessageBox.ShowMsg("所有商品重导成功", "提示");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("存在验证失败商品，可编辑后重导，点击保存则只导入成功商品", "提示");
                }
            }
        }

        private void tBtnCancle_Click(object sender, EventArgs e)
        {
            // A No result lets the caller tell a cancel apart from a save.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void tBtnSave_Click(object sender, EventArgs e)
        {

            List<string> skuNumList = new List<string>();

            // Repeats are found by ItemCode, so two different keywords that resolve to the same
            // item also count; Count must be run first to merge them.
            foreach (StockCheckImportRM<ItemMaster> rm in validRmList)
            {
                if (skuNumList.Contains(rm.Data.ItemCode))
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码不允许重复，请先进行汇总", "提示");
                    return;
                }
                skuNumList.Add(rm.Data.ItemCode);
            }
            // When the form is shown modally, setting DialogResult also closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void tBtnCount_Click(object sender, EventArgs e)
        {
            if (validRmList != null && validRmList.Count > 0)
            {
                //对data进行汇总
                List<string> items = new List<string>();
                List<StockCheckImportRM<ItemMaster>> newList = new List<StockCheckImportRM<ItemMaster>>();
                // Merges by ItemCode, keeping the first entry and adding later quantities into it.
                // Example: A 3, B 2, A 5 gives A 8, B 2. The first entry object itself is changed.
                for (int i = 0; i < validRmList.Count; i++)
                {
                    if (items.Count == 0)
                    {
                        items.Add(validRmList[i].Data.ItemCode);
                        newList.Add(validRmList[i]);

                    }
                    else
                    {
                        if (items.Contains(validRmList[i].Data.ItemCode))
                        {
                            newList[items.IndexOf(validRmList[i].Data.ItemCode)].number += validRmList[i].number;
                        }
                        else
                        {
                            items.Add(validRmList[i].Data.ItemCode);
                            newList.Add(validRmList[i]);
                        }
                    }
                }
                validRmList.Clear();
                validRmList = newList;

                // The grid is rebuilt to match: every row that passed is removed and one row per
                // merged item is appended, while failed rows stay where they were.
                if (excelTable != null && excelTable.Rows.Count > 0)
                {
                    List<DataRow> list = new List<DataRow>();
                    foreach (DataRow r in excelTable.Rows)
                    {
                        // Grid rows that passed validation are replaced by the merged rows,
                        // whatever keyword they were looked up by. Failed rows stay.
                        if (Convert.ToString(r["备注"]).StartsWith("验证成功"))
                        {
                            list.Add(r);
                        }
                    }
                    foreach (DataRow row in list)
                    {
                        excelTable.Rows.Remove(row);
                    }
                    foreach (StockCheckImportRM<ItemMaster> rm in validRmList)
                    {
                        DataRow dr = excelTable.NewRow();
                        dr["商品条码"] = rm.Data.ItemCode;
                        dr["盘点数量"] = rm.number;
                        // This remark still starts with 验证成功, so running Count again removes and
                        // re-adds these rows instead of doubling them.
                        dr["备注"] = "验证成功，待导入";
                        excelTable.Rows.Add(dr);
                    }
                }
            }
        }
    }
}

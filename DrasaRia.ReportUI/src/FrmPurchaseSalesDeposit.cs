/*
 * Shows a stock-movement report in a grid with two header levels, filtered by search text, a date
 * range, a data source and a "count all" flag, with paging and export to Excel. On Load,
 * BtnOtherload binds the data-source list, and then LoadData queries SalesPayBLL inside a waiting
 * dialog. LoadData numbers the rows, copies them into the grid through BindDate, keeps a copy in
 * pSDDataTable and redraws the pager. Exporting the current page writes pSDDataTable into a copy
 * of an .xls template, one row per addExcelData call. Exporting everything first loads a single
 * 5000-row page through GetAllDate into pSDAllDataTable.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia.ReportUI
{
    public partial class FrmPurchaseSalesDeposit : BaseForm
    {
        /// <summary>
        /// Builds the form and its fixed grid columns and header tree; the data is loaded later by
        /// the Load handler.
        /// </summary>
        public FrmPurchaseSalesDeposit()
        {
            // Must run first because the later lines use txtSearch and dgvHeadView, which this
            // call creates.
            InitializeComponent();
            this.txtSearch.EmptyTextTip = "商品名称/条码";
            // Adds the grid columns before any data is bound, because BindDate fills cells by
            // these column names.
            InitForm();
        }

        #region private field

        /// <summary>
        /// Static, so one counter is shared by every instance of this form and keeps its value
        /// after a form closes. btnOther_Click increments it on every click, and its value picks
        /// the panel height.
        /// </summary>
        private static int num = 1;
        /// <summary>
        /// 进销存
        /// </summary>
        private DataTable pSDDataTable = null;
        /// <summary>
        /// Holds the unpaged result built by GetAllDate. It is read only by btnExportAll_Click and
        /// is replaced on each export-all run.
        /// </summary>
        private DataTable pSDAllDataTable = null;
        /// <summary>
        /// 判断是否是最后一页
        /// </summary>
        private bool isLastPage = false;

        #endregion

        /// <summary>
        /// Adds 20 read-only text columns and a header tree whose 20 leaves, read in order, match
        /// those columns one for one. Six leaves sit at the top level, and six groups each hold a
        /// quantity leaf and an amount leaf. Adding, removing or reordering a column without the
        /// matching leaf breaks that pairing.
        /// </summary>
        private void InitForm()
        {
            //初始化序号列
            DataGridViewTextBoxColumn colLineNo = new DataGridViewTextBoxColumn();
            colLineNo.HeaderText = "序号";
            colLineNo.Name = "LineNo";
            colLineNo.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colLineNo);

            DataGridViewTextBoxColumn colStoreName = new DataGridViewTextBoxColumn();
            colStoreName.HeaderText = "店铺名称";
            colStoreName.Name = "StoreName";
            colStoreName.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colStoreName);

            DataGridViewTextBoxColumn colItemName = new DataGridViewTextBoxColumn();
            colItemName.HeaderText = "商品名称";
            colItemName.Name = "ItemName";
            colItemName.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colItemName);

            DataGridViewTextBoxColumn colItemCode = new DataGridViewTextBoxColumn();
            colItemCode.HeaderText = "商品条码";
            colItemCode.Name = "ItemCode";
            colItemCode.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colItemCode);

            DataGridViewTextBoxColumn colCateName = new DataGridViewTextBoxColumn();
            colCateName.HeaderText = "分类名称";
            colCateName.Name = "CateName";
            colCateName.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colCateName);

            DataGridViewTextBoxColumn colQcQty = new DataGridViewTextBoxColumn();
            colQcQty.HeaderText = "库存";
            colQcQty.Name = "QcQty";
            colQcQty.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colQcQty);

            DataGridViewTextBoxColumn colRkQty = new DataGridViewTextBoxColumn();
            colRkQty.HeaderText = "总数量";
            colRkQty.Name = "RkQty";
            colRkQty.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colRkQty);

            DataGridViewTextBoxColumn colRkAmt = new DataGridViewTextBoxColumn();
            colRkAmt.HeaderText = "总额";
            colRkAmt.Name = "RkAmt";
            colRkAmt.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colRkAmt);

            DataGridViewTextBoxColumn colCkQty = new DataGridViewTextBoxColumn();
            colCkQty.HeaderText = "总数量";
            colCkQty.Name = "CkQty";
            colCkQty.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colCkQty);

            DataGridViewTextBoxColumn colCkAmt = new DataGridViewTextBoxColumn();
            colCkAmt.HeaderText = "总额";
            colCkAmt.Name = "CkAmt";
            colCkAmt.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colCkAmt);

            DataGridViewTextBoxColumn colXsQty = new DataGridViewTextBoxColumn();
            colXsQty.HeaderText = "总数量";
            colXsQty.Name = "XsQty";
            colXsQty.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colXsQty);

            DataGridViewTextBoxColumn colXsAmt = new DataGridViewTextBoxColumn();
            colXsAmt.HeaderText = "总额";
            colXsAmt.Name = "XsAmt";
            colXsAmt.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colXsAmt);

            DataGridViewTextBoxColumn colPdQty = new DataGridViewTextBoxColumn();
            colPdQty.HeaderText = "总数量";
            colPdQty.Name = "PdQty";
            colPdQty.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colPdQty);

            DataGridViewTextBoxColumn colPdAmt = new DataGridViewTextBoxColumn();
            colPdAmt.HeaderText = "总额";
            colPdAmt.Name = "PdAmt";
            colPdAmt.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colPdAmt);

            DataGridViewTextBoxColumn colTzQty = new DataGridViewTextBoxColumn();
            colTzQty.HeaderText = "总数量";
            colTzQty.Name = "TzQty";
            colTzQty.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colTzQty);

            DataGridViewTextBoxColumn colTzAmt = new DataGridViewTextBoxColumn();
            colTzAmt.HeaderText = "总额";
            colTzAmt.Name = "TzAmt";
            colTzAmt.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colTzAmt);

            DataGridViewTextBoxColumn colQtQty = new DataGridViewTextBoxColumn();
            colQtQty.HeaderText = "总数量";
            colQtQty.Name = "QtQty";
            colQtQty.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colQtQty);

            DataGridViewTextBoxColumn colQtAmt = new DataGridViewTextBoxColumn();
            colQtAmt.HeaderText = "总额";
            colQtAmt.Name = "QtAmt";
            colQtAmt.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colQtAmt);

            DataGridViewTextBoxColumn colJyQty = new DataGridViewTextBoxColumn();
            colJyQty.HeaderText = "总数量";
            colJyQty.Name = "JyQty";
            colJyQty.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colJyQty);

            DataGridViewTextBoxColumn colJyAmt = new DataGridViewTextBoxColumn();
            colJyAmt.HeaderText = "总金额";
            colJyAmt.Name = "JyAmt";
            colJyAmt.ReadOnly = true;
            this.dgvHeadView.Columns.Add(colJyAmt);

            TreeView tv = new TreeView();
            TreeNode tn = new TreeNode("序号");
            tv.Nodes.Add(tn);
            TreeNode tn1 = new TreeNode("店铺名称");
            tv.Nodes.Add(tn1);
            TreeNode tn2 = new TreeNode("商品名称");
            tv.Nodes.Add(tn2);
            TreeNode tn3 = new TreeNode("商品条码");
            tv.Nodes.Add(tn3);
            TreeNode tn4 = new TreeNode("分类名称");
            tv.Nodes.Add(tn4);
            TreeNode tn5 = new TreeNode("期初库存");
            tv.Nodes.Add(tn5);
            TreeNode tn6 = new TreeNode("入库");
            tv.Nodes.Add(tn6);
            TreeNode tn61 = new TreeNode("总数量");
            tn6.Nodes.Add(tn61);
            TreeNode tn62 = new TreeNode("总额");
            tn6.Nodes.Add(tn62);
            TreeNode tn7 = new TreeNode("出库");
            tv.Nodes.Add(tn7);
            TreeNode tn71 = new TreeNode("总数量");
            tn7.Nodes.Add(tn71);
            TreeNode tn72 = new TreeNode("总额");
            tn7.Nodes.Add(tn72);
            TreeNode tn8 = new TreeNode("销售");
            tv.Nodes.Add(tn8);
            TreeNode tn81 = new TreeNode("总数量");
            tn8.Nodes.Add(tn81);
            TreeNode tn82 = new TreeNode("总额");
            tn8.Nodes.Add(tn82);
            TreeNode tn9 = new TreeNode("盘点");
            tv.Nodes.Add(tn9);
            TreeNode tn91 = new TreeNode("总数量");
            tn9.Nodes.Add(tn91);
            TreeNode tn92 = new TreeNode("总额");
            tn9.Nodes.Add(tn92);
            TreeNode tn10 = new TreeNode("调整");
            tv.Nodes.Add(tn10);
            TreeNode tn101 = new TreeNode("总数量");
            tn10.Nodes.Add(tn101);
            TreeNode tn102 = new TreeNode("总额");
            tn10.Nodes.Add(tn102);
            TreeNode tn11 = new TreeNode("其他");
            tv.Nodes.Add(tn11);
            TreeNode tn111 = new TreeNode("总数量");
            tn11.Nodes.Add(tn111);
            TreeNode tn112 = new TreeNode("总额");
            tn11.Nodes.Add(tn112);
            TreeNode tn12 = new TreeNode("结余总数量");
            tv.Nodes.Add(tn12);
            TreeNode tn13 = new TreeNode("结余总金额");
            tv.Nodes.Add(tn13);
            // The tree is two levels deep, which matches the ColumnDeep value of 2 set below.
            this.dgvHeadView.ColumnTreeView = new TreeView[] { tv };

            //初始化DataGridView
            this.dgvHeadView.AutoGenerateColumns = false;
            // No new-row placeholder or row header column is shown, so the grid rows are exactly
            // the rows that BindDate adds.
            this.dgvHeadView.RowHeadersVisible = false;
            this.dgvHeadView.AllowUserToAddRows = false;
            this.dgvHeadView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvHeadView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHeadView.ColumnDeep = 2;
            this.dgvHeadView.CellHeight = 25;
            // With resizing disabled, this fixed 50-pixel height holds both header levels.
            // ColumnDeep of 2 and CellHeight of 25 give the same 2 × 25 total.
            this.dgvHeadView.ColumnHeadersHeight = 50;
            this.dgvHeadView.RefreshAtHscroll = true;
            this.dgvHeadView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHeadView.RowTemplate.Height = 35;

            // Index 0 is the line-number column, because it is the first one added above.
            this.dgvHeadView.Columns[0].Width = 50;
        }

        /// <summary>
        /// Runs one paged query using the filter controls and the pager's current page. It shows
        /// the page in the grid, keeps a copy for export and redraws the pager with the total
        /// count.
        /// </summary>
        public void LoadData()
        {
            // The checkbox is read here, on the UI thread, and the value is captured for the query
            // lambda.
            bool isAll = chkTotalAll.Checked;
            //获取查询条件
            string search = this.txtSearch.Text.Trim();
            // The time of day in the pickers is dropped. The range runs from 00:00:00 on the start
            // day to 23:59:59 on the end day, so picking the same day twice covers that whole day.
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59";

            //分页参数
            int pageSize = pagerControl1.PageSize;
            int index = pagerControl1.PageIndex;
            // This depends on BtnOtherload having bound cmbDB, which the Load handler does before
            // it calls this method. The value is the selected DBId, for example "XTK" for the
            // first entry.
            string dbStr = cmbDB.SelectedValue.ToString();

            //调取数据
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The query runs in the lambda that FrmWaiting receives, and it sets result through
            // the closure. result is therefore read only after ShowDialog below returns.
            FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
                {
                    result = SalesPayBLL.GetInstance().GetPurchaseSalesDepositList(search, startTime, endTime, pageSize, index, dbStr, isAll);
                }
            , 30, "正在查询，请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // FrmWaiting.Message is shown when it is non-empty. The code then continues and still
            // binds whatever result holds.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
            }

            if (result != null && result.Data != null)
            {
                //绑定数据
                DataTable dt = result.Data.Tables[0];
                // Worked example: pageSize 20, page 3 and TTLCount 45 give 60 >= 45 with 3 > 1, so
                // the flag is true. Page 1 never counts, even when it holds every row. The flag is
                // also read by btnExportPage_Click.
                isLastPage = pageSize * index >= result.TTLCount && index > 1;
                // Set to 2 on a last page and to 1 otherwise, then passed to
                // Utils.CountTableAddLineNo with the rest of the numbering inputs.
                int MergeCount = 1;
                if (isLastPage)
                {
                    MergeCount++;
                }
                // Numbering continues across pages: page 3 with 20 rows per page starts at (3 - 1)
                // × 20 + 1 = 41.
                int startLineNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize + 1;
                Utils.CountTableAddLineNo(dt, "LineNo", startLineNo, MergeCount);
                BindDate(dt);
                // The copy stays unchanged if the grid is edited or cleared later.
                // btnExportPage_Click writes out this table, not the grid.
                pSDDataTable = dt.Copy();

                //绑定分页控件
                this.pagerControl1.DrawControl(result.TTLCount);
            }
        }

        /// <summary>
        /// Clears the grid and adds one row per DataTable row, copying 20 named columns. The table
        /// must contain every one of these column names, or DataRow's indexer throws.
        /// </summary>
        private void BindDate(DataTable dt)
        {
            if (dgvHeadView != null)
            {
                dgvHeadView.Rows.Clear();
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows start empty after Clear, so the new row's index equals i. That lets Rows[i]
                // address it.
                dgvHeadView.Rows.Add();

                dgvHeadView.Rows[i].Cells["LineNo"].Value = dt.Rows[i]["LineNo"];
                dgvHeadView.Rows[i].Cells["StoreName"].Value = dt.Rows[i]["StoreName"];
                dgvHeadView.Rows[i].Cells["ItemName"].Value = dt.Rows[i]["ItemName"];
                dgvHeadView.Rows[i].Cells["ItemCode"].Value = dt.Rows[i]["ItemCode"];
                dgvHeadView.Rows[i].Cells["CateName"].Value = dt.Rows[i]["CateName"];
                dgvHeadView.Rows[i].Cells["QcQty"].Value = dt.Rows[i]["QcQty"];
                dgvHeadView.Rows[i].Cells["RkQty"].Value = dt.Rows[i]["RkQty"];
                dgvHeadView.Rows[i].Cells["RkAmt"].Value = dt.Rows[i]["RkAmt"];
                dgvHeadView.Rows[i].Cells["CkQty"].Value = dt.Rows[i]["CkQty"];
                dgvHeadView.Rows[i].Cells["CkAmt"].Value = dt.Rows[i]["CkAmt"];
                dgvHeadView.Rows[i].Cells["XsQty"].Value = dt.Rows[i]["XsQty"];
                dgvHeadView.Rows[i].Cells["XsAmt"].Value = dt.Rows[i]["XsAmt"];
                dgvHeadView.Rows[i].Cells["PdQty"].Value = dt.Rows[i]["PdQty"];
                dgvHeadView.Rows[i].Cells["PdAmt"].Value = dt.Rows[i]["PdAmt"];
                dgvHeadView.Rows[i].Cells["TzQty"].Value = dt.Rows[i]["TzQty"];
                dgvHeadView.Rows[i].Cells["TzAmt"].Value = dt.Rows[i]["TzAmt"];
                dgvHeadView.Rows[i].Cells["QtQty"].Value = dt.Rows[i]["QtQty"];
                dgvHeadView.Rows[i].Cells["QtAmt"].Value = dt.Rows[i]["QtAmt"];
                dgvHeadView.Rows[i].Cells["JyQty"].Value = dt.Rows[i]["JyQty"];
                dgvHeadView.Rows[i].Cells["JyAmt"].Value = dt.Rows[i]["JyAmt"];
            }
        }

        /// <summary>
        /// Binding the data sources has to come first, because LoadData reads cmbDB.SelectedValue.
        /// </summary>
        private void FrmPurchaseSalesDeposit_Load(object sender, EventArgs e)
        {
            BtnOtherload();
            LoadData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts again at page 1, so an old page number isn't applied to a
            // smaller result.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        /// <summary>
        /// 今天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToDay_Click(object sender, EventArgs e)
        {
            // These buttons only set the pickers. The query runs when the user searches or changes
            // page.
            dtpStartTime.Value = SysConfig.CurrentDateTime;
            dtpEndTime.Value = SysConfig.CurrentDateTime;
        }

        /// <summary>
        /// 7天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSevenDay_Click(object sender, EventArgs e)
        {
            // Going back 6 days and then counting whole days in LoadData gives 7 calendar days,
            // today included.
            dtpStartTime.Value = DateTime.Now.AddDays(-6);
            dtpEndTime.Value = SysConfig.CurrentDateTime;
        }

        /// <summary>
        /// 30天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOneMonty_Click(object sender, EventArgs e)
        {
            // Going back 29 days with today included gives 30 calendar days.
            dtpStartTime.Value = DateTime.Now.AddDays(-29);
            dtpEndTime.Value = SysConfig.CurrentDateTime;
        }

        /// <summary>
        /// 昨天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYesterday_Click(object sender, EventArgs e)
        {
            // Start and end are both yesterday, and LoadData widens that to the whole day.
            dtpStartTime.Value = DateTime.Now.AddDays(-1);
            dtpEndTime.Value = DateTime.Now.AddDays(-1);
        }

        /// <summary>
        /// The page-change handler is attached here, after Load has already run its first LoadData.
        /// Page changes start a query only from this point on.
        /// </summary>
        private void FrmPurchaseSalesDeposit_Shown(object sender, EventArgs e)
        {
            pagerControl1.OnPageChanged += pagerControl1_changePage;
        }

        /// <summary>
        /// The pager has already changed its own PageIndex, and LoadData reads it.
        /// </summary>
        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// 按回车键查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick goes through btnSearch_Click, so the page reset to 1 happens here too.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.PerformClick();
            }
        }

        /// <summary>
        /// 导出当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportPage_Click(object sender, EventArgs e)
        {
            // The template file under the application folder is copied for each export and then
            // filled in.
            string modelPath = Application.StartupPath + "\\PTemplate\\PSDExcel.xls";
            //需要导出的文件            
            SaveFileDialog savefileDialog = new SaveFileDialog();
            savefileDialog.Filter = "*.xlsx|";
            savefileDialog.FileName = string.Format("进销存报表_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            // Cancelling the dialog ends the export before any file is copied.
            if (savefileDialog.ShowDialog() != DialogResult.OK)
                return;
            string fpath = savefileDialog.FileName;
            // The chosen path is split into its folder and name. The name keeps whatever the user
            // typed, and ".xls" is appended later. For example, "C:\out\r1" gives "C:\out\r1.xls",
            // and "r1.xlsx" gives "r1.xlsx.xls".
            string dir = Path.GetDirectoryName(fpath);
            string excelPath = Path.GetFileName(fpath);
            if (string.IsNullOrEmpty(dir))
                return;
            // Creates dir\name.xls from the template, the same path that is built below.
            CopyFileToDir(new List<string> { modelPath }, dir, excelPath);
            //判断是否最后一行
            bool isLastRow = false;
            // This matches the target name that CopyFileToDir builds from dir and excelPath.
            string path = dir + "\\" + excelPath + ".xls";
            Dictionary<int, string> dicCell = null;        //设置单元格内容
            // Each data row goes to sheet row i + 2, which is zero-based in NPOI, so template rows
            // 0 and 1 are left as they were. For example, the first data row lands on the third
            // line of the sheet.
            for (int i = 0; pSDDataTable != null && i < pSDDataTable.Rows.Count; i++)
            {
                dicCell = new Dictionary<int, string>();     //设置单元格内容
                for (int j = 0; j < pSDDataTable.Columns.Count; j++)
                {
                    // On a page flagged as last, every cell of the final row is skipped. That row
                    // is still passed on with an empty dictionary, so it is created without cells,
                    // and the open prompt still appears.
                    if (isLastPage)
                    {
                        if (i != pSDDataTable.Rows.Count - 1)
                        {
                            dicCell.Add(j, pSDDataTable.Rows[i][j].ToString());
                        }
                    }
                    else
                    {
                        dicCell.Add(j, pSDDataTable.Rows[i][j].ToString());
                    }
                }                
                // isLastRow is set only on the last row, so the open prompt appears once. With an empty
                // table nothing is written and no prompt appears.
                if (i == pSDDataTable.Rows.Count - 1)
                {
                    isLastRow = true;
                }
                addExcelData(path, i + 2, dicCell, isLastRow);
            }
        }
         
        /// <summary>
        /// Writes one row into the first sheet of an .xls file. It loads the whole workbook, sets
        /// the given cells, and saves the workbook back to the same path, so each call rereads and
        /// rewrites the file. cellData keys are zero-based column indexes, and rowIndex is a
        /// zero-based sheet row. When flag is true, the user is then asked whether to open the
        /// file.
        /// </summary>
        public void addExcelData(string excelPath, int rowIndex, IDictionary<int, string> cellData, bool flag)
        {
            try
            {
                // The workbook is read from this stream and later written to a second stream
                // opened for writing on the same path.
                FileStream fileStream = new FileStream(excelPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                NPOI.POIFS.FileSystem.POIFSFileSystem poifsFileSystem = new NPOI.POIFS.FileSystem.POIFSFileSystem(fileStream);
                //使用NPOI中的工作簿类HSSFWorkbook打开流文件，这个类包含了Excel对象的各个信息
                HSSFWorkbook workBook = new HSSFWorkbook(poifsFileSystem);
                //从工作簿对象中获取相应的数据表对象
                NPOI.SS.UserModel.ISheet sheet = workBook.GetSheetAt(0);
                //从数据表对象中获取行对象

                NPOI.SS.UserModel.IRow row = sheet.GetRow(rowIndex);

                // GetRow returns null for a row with no content in the template, and the row is
                // then created.
                if (row == null)
                {
                    row = sheet.CreateRow(rowIndex);
                }

                // CreateCell replaces any cell already at that index, so values from the template
                // in this row are overwritten.
                foreach (var item in cellData)
                {
                    if (item.Key == 1)
                    {
                        row.CreateCell(item.Key).SetCellValue(item.Value);
                    }
                    else
                    {
                        row.CreateCell(item.Key).SetCellValue(item.Value);
                    }
                }

                //创建流对象，传入导出Excel的路径和操作状态
                fileStream = new FileStream(excelPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                fileStream.Flush();
                //将流写入Excel中
                workBook.Write(fileStream);
                //释放对象
                workBook = null;
                //关闭流
                fileStream.Close();
            }
            catch (Exception ex)
            {
                // A failure shows the full exception text. The open prompt below still runs when
                // flag is set.
                DrasaRiaMessageBox.ShowMsg(ex.ToString());
            }
            // Callers pass true only for the last row, so the question appears once per export.
            if (flag)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("导出成功，是否打开文件？") == DialogResult.Yes)
                {
                    try
                    {
                        //打开制定文件
                        Process.Start(excelPath);
                    }
                    catch
                    {
                        // Any failure to start the file, such as having no program registered for
                        // .xls, lands here.
                        DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示");
                    }
                }

            }

        }

        /// <summary>
        /// 获取全部数据
        /// </summary>
        private void GetAllDate()
        {
            // Reads the same filters as LoadData, but fetches one large page synchronously,
            // without the waiting dialog. The result is stored in pSDAllDataTable and is not bound
            // to the grid.
            bool isAll = chkTotalAll.Checked;
            //获取查询条件
            string search = this.txtSearch.Text.Trim();
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59";

            //分页参数
            int pageSize = 5000;
            // With page 1 the last-page test below is always false, because index > 1 fails.
            // MergeCount therefore stays 1, and numbering starts at 1.
            int index = 1;
            // This uses the same data-source selection in cmbDB as LoadData.
            string dbStr = cmbDB.SelectedValue.ToString();
            //调取数据
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            result = SalesPayBLL.GetInstance().GetPurchaseSalesDepositList(search, startTime, endTime, pageSize, index, dbStr, isAll);
            if (result != null && result.Data != null)
            {
                //绑定数据
                DataTable dt = result.Data.Tables[0];
                // This is a local variable, so it doesn't change the isLastPage field that
                // btnExportPage_Click reads.
                bool isLastPage = pageSize * index >= result.TTLCount && index > 1;
                int MergeCount = 1;
                if (isLastPage)
                {
                    MergeCount++;
                }
                Utils.CountTableAddLineNo(dt, "LineNo", 1, MergeCount);
                pSDAllDataTable = dt.Copy();
            }
        }

        /// <summary>
        /// 全部导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            // Follows the same template-copy steps as btnExportPage_Click, but writes every column
            // of every row in pSDAllDataTable and skips none.
            string modelPath = Application.StartupPath + "\\PTemplate\\PSDExcel.xls";
            //需要导出的文件            
            SaveFileDialog savefileDialog = new SaveFileDialog();
            savefileDialog.Filter = "*.xlsx|";
            savefileDialog.FileName = string.Format("进销存报表_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            if (savefileDialog.ShowDialog() != DialogResult.OK)
                return;
            string fpath = savefileDialog.FileName;
            string dir = Path.GetDirectoryName(fpath);
            string excelPath = Path.GetFileName(fpath);
            if (string.IsNullOrEmpty(dir))
                return;
            // The template is copied before the data is fetched, so the output file exists even if
            // the query returns nothing.
            CopyFileToDir(new List<string> { modelPath }, dir, excelPath);
            //判断是否最后一行
            bool isLastRow = false;
            string path = dir + "\\" + excelPath + ".xls";
            Dictionary<int, string> dicCell = null;        //设置单元格内容
            // Replaces pSDAllDataTable when the query returns data. If it doesn't, the loop below
            // reads whatever the field already holds.
            GetAllDate();
            for (int i = 0; i < pSDAllDataTable.Rows.Count; i++)
            {
                dicCell = new Dictionary<int, string>();     //设置单元格内容
                for (int j = 0; j < pSDAllDataTable.Columns.Count; j++)
                {
                    dicCell.Add(j, pSDAllDataTable.Rows[i][j].ToString());
                }
                if (i == pSDAllDataTable.Rows.Count - 1)
                {
                    isLastRow = true;
                }
                // The same row mapping as the page export applies: data row i goes to zero-based
                // sheet row i + 2.
                addExcelData(path, i + 2, dicCell, isLastRow);
            }
        }

        /// <summary>
        /// Copies each existing source file to targetDir under fileName plus ".xls", creating the
        /// folder if needed. It returns a map of source to target and a list of skipped sources.
        /// Both export handlers pass one template path and ignore the return value.
        /// </summary>
        public static Tuple<Dictionary<string, string>, List<string>> CopyFileToDir(List<string> sourcePaths, string targetDir, string fileName)
        {
            if (!Directory.Exists(targetDir))
                Directory.CreateDirectory(targetDir);

            List<string> errorFiles = new List<string>();
            Dictionary<string, string> saveDirs = new Dictionary<string, string>();

            sourcePaths.ForEach(item =>
            {
                // A missing file, or a path already copied earlier in the same list, is recorded
                // as an error and skipped. A duplicate entry therefore shows up once in saveDirs
                // and once in errorFiles.
                if (!File.Exists(item) || saveDirs.ContainsKey(item))
                {
                    errorFiles.Add(item);
                    return;
                }

                // Every source gets the same target name, so the target depends only on fileName.
                string temp = fileName + ".xls";
                string target = Path.Combine(targetDir, temp);
                // File.Copy replaces the target if it already exists.
                File.Copy(item, target, true);
                saveDirs.Add(item, target);
            });

            return new Tuple<Dictionary<string, string>, List<string>>(saveDirs, errorFiles);
        } 
        
        /// <summary>
        /// more
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOther_Click(object sender, EventArgs e)
        {
            // The counter goes up on every click whichever branch runs. IsOdd's answer for the
            // current value picks 84 (all options shown) or 44.
            if (SalesHBLL.GetInstance().IsOdd(num))
            {
                // At 84 the second row of controls, cmbDB, label3 and chkTotalAll (placed at y 41
                // and below), fits inside the panel. At 44 that row is mostly cut off.
                this.panel1.Height = 84;
                num++;
            }
            else
            {
                this.panel1.Height = 44;
                num++;
            }
        }
        /// <summary>
        /// 客户load时候更多界面
        /// </summary>
        private void BtnOtherload()
        {
            // The panel starts collapsed to the first row of controls, whatever height the
            // designer set.
            panel1.Height = 44;
            // Utils.GetFileDB supplies the data-source entries that are listed after the fixed
            // first entry.
            List<DBMaster> dbMasters = Utils.GetFileDB();
            // Inserted at index 0, so it is the first entry and the one selected once the list is
            // bound.
            dbMasters.Insert(0, new DBMaster() { DBId = "XTK", DBName = "系统库" });
            this.cmbDB.DataSource = dbMasters;
            this.cmbDB.DisplayMember = "DBName";     //设置要显示给用户的内容
            // LoadData passes SelectedValue, the DBId of the chosen entry, to the query, while the
            // list shows DBName.
            this.cmbDB.ValueMember = "DBId";
        }
    }
}
